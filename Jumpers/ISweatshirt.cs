/*
 * Extends the jumper contract with a readable and writable hood flag.
 */
namespace Dorbevel.ProfessionalCSharp.Chapter5.Jumpers
{
    interface ISweatshirt: IJumper
    {
        bool HoodUp { get; set; }
    }
}
