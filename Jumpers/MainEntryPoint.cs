/*
 * Drives a polyester jumper only through its interface reference, printing its state after each
 * put-on or take-off, then the class's manufacturer constant.
 */
using System;

namespace Dorbevel.ProfessionalCSharp.Chapter5.Jumpers
{
    class MainEntryPoint
    {
        static void Main(string[] args)
        {
            PolyesterJumper myJumper = new PolyesterJumper();

            // iJumper インターフェイスの参照を取得し PutOn() メソッドを呼び出す
            IJumper iJumper = myJumper;
            iJumper.PutOn(true);
            Console.WriteLine(iJumper.ToString());

            // TakeOff() メソッドを呼び出す
            iJumper.TakeOff();
            Console.WriteLine(iJumper.ToString());

            // With sleeves down the increase becomes 15, so the fully-worn text prints.
            iJumper.PutOn(false);
            Console.WriteLine(iJumper.ToString());
            Console.WriteLine(" 製造元：" + PolyesterJumper.Manufacturer);
            Console.ReadLine();
        }
    }
}
