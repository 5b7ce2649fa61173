/*
 * MM stores one IOrder through SetOrder, which must run before OnOrder, and executes it without
 * knowing which cook acts.
 */
namespace EatingDemo
{
    //命令集
    interface IOrder
    {
        void Excute();
    }

    //点菜人
    class MM
    {
        private IOrder order;

        public void SetOrder(IOrder order)
        {
            this.order = order;
        }

        public void OnOrder()
        {
            order.Excute();
        }
    }
}
