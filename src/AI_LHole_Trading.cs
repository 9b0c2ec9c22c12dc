/*
 * Declares an empty trading class with a constructor that does nothing.
 */
using DrareMex;


namespace DrareMex
{
    public class AI_LHole_Trading
    {

        public AI_LHole_Trading()
        {
            
        }
    }

}
