/*
 * Declares putting on and taking off a jumper, plus the resulting temperature increase.
 */
namespace Dorbevel.ProfessionalCSharp.Chapter5.Jumpers
{
    interface IJumper
    {
        void PutOn( bool SleevesRolledUp );
        void TakeOff();
        int TemperatureIncrease { get; }
    }
}
