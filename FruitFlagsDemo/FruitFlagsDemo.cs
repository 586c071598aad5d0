using System;

class FruitFlagsDemo
{
    [Flags]
    public enum Fruits
    {
        Apple = 0, Orange = 1, Banana = 2, Kiwi = 3
    }

    static void Main(string[] args)
    {
        // Show Flags
        Console.WriteLine((int)Fruits.Apple);
        Console.WriteLine((int)Fruits.Orange);
        Console.WriteLine((int)Fruits.Banana);
        Console.WriteLine((int)Fruits.Kiwi);
        // Waits for Enter so the output stays visible.
        Console.ReadLine();
    }
}
