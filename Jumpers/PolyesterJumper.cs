/*
 * Implements the jumper contract by storing one temperature increase that PutOn sets and TakeOff
 * clears; ToString maps that value back to a state description.
 */
using System;

namespace Dorbevel.ProfessionalCSharp.Chapter5.Jumpers
{
    class PolyesterJumper: IJumper
    {
        public const string Manufacturer = "Dorbevel Press";
        int temperatureIncrease;
        public virtual void PutOn( bool SleevesRolledUp )
        {
            if( SleevesRolledUp )
                temperatureIncrease = 10;
            else
                temperatureIncrease = 15;
        }
        public void TakeOff() => temperatureIncrease = 0;
        public int TemperatureIncrease => temperatureIncrease;
        public override String ToString()
        {
            switch( temperatureIncrease )
            {
            case 0:
                return "ジャンバーを脱いでいる";
            case 10:
                return "ジャンバーを着ているが袖をまくっている";
            case 15:
                return "ジャンバーを着ている";
            }
            // These methods can only store 0, 10 or 15, so this empty fallback is never reached
            // through them.
            return "";
        }
    }
}
