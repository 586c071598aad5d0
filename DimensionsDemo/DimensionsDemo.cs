/*
 * Sets the public fields of two default-constructed Dimensions values and prints each as "( length
 * , width )", then waits for an input line.
 */
using System;

namespace DimensionsDemo
{

    class DimensionsPrinter
    {
        static void Main(string[] args)
        {
            Dimensions dim1;
            // The two-argument constructor is private, so the parameterless default (both fields
            // zero) is used here.
            dim1 = new Dimensions();
            dim1.Length = 3;
            dim1.Width = 6;
            Console.WriteLine( dim1.ToString() );

            Dimensions dim2 = new Dimensions();
            dim2.Length = 6;
            dim2.Width = 9;
            // Passing the struct directly still prints through the overridden ToString.
            Console.WriteLine(dim2);

            Console.ReadLine();
        }
    }

   struct Dimensions
   {
       public double Length;
       public double Width;

       private Dimensions(double length, double width)
       {
           this.Length = length;
           this.Width = width;
       }


       public override string ToString()
       {
           // Length 3 and Width 6 give "( 3 , 6 )".
           return "( " + Length.ToString() + " , " +
               Width.ToString() + " )";
       }
   }
}
