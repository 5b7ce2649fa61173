/*
 * Reuses one MM and swaps its order before each OnOrder, so ReCaiOrder's line prints before
 * LiangCaiOrder's.
 */
using System;

namespace EatingDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            //通过命令传给厨师
            MM mm = new MM();

            //点一个热菜
            mm.SetOrder(new ReCaiOrder());
            //这里相当于厨师响铃或者通知接菜
            mm.OnOrder();

            //点一个凉菜
            mm.SetOrder(new LiangCaiOrder());
            mm.OnOrder();
            // Keeps the console open until a key is pressed.
            Console.ReadKey();
        }
    }
}
