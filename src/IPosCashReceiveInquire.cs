/*
 * Declares a single method that takes the session object and returns nothing.
 */
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    public interface IPosCashReceiveInquire
    {
        void ShowPosCashReceiveInquire(GlobalDorvitec gr);
    }
}
