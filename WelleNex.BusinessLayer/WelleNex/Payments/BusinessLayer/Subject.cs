/*
 * Defines what a payment covers, with fixed numbers 0 to 5 that Payment writes into Status, so
 * existing values must not be renumbered.
 */
using System;
using WelleNex.BusinessLayer;

namespace WelleNex.Payments.BusinessLayer
{
    #region Subject enumeration

    /// <summary>
    /// Defining what is paid.
    /// </summary>
    [Serializable]
    public enum Subject
    {
        Undefine = 0,
        Invoice = 1,
        Receipt = 2,
        Discount = 3,
        Charge = 4,
        Outstanding = 5
    }
    #endregion
}
