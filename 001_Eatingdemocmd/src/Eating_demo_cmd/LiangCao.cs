/*
 * LiangCaiOrder maps IOrder.Excute onto LiangCaiChuShi.MakeCook, creating its own cook, so each
 * execution prints one console line.
 */
using System;

namespace EatingDemo
{
    class LiangCaiChuShi
    {
        public void MakeCook()
        {
            Console.WriteLine("凉菜~！！！");
        }
    }

    class LiangCaiOrder : IOrder
    {
        private LiangCaiChuShi chushi = new LiangCaiChuShi();

        public void Excute()
        {
            chushi.MakeCook();
        }
    }
}
