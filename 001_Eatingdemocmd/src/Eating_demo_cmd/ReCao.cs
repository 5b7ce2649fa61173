/*
 * ReCaiOrder maps IOrder.Excute onto ReCaiChuShi.Cook, so callers never see the differing method
 * name.
 */
using System;

namespace EatingDemo
{
    class ReCaiChuShi
    {
        public void Cook()
        {
            Console.WriteLine("热菜！！");
        }
    }

    class ReCaiOrder : IOrder
    {
        private ReCaiChuShi chushi = new ReCaiChuShi();

        public void Excute()
        {
            chushi.Cook();
        }
    }
}
