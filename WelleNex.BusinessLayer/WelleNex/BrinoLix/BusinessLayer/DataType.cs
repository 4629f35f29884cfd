using System;

namespace WelleNex.BrinoLix.BusinessLayer
{
    #region Data enumerations

    /// <summary>
    /// Specifies the type of the data.
    /// </summary>
    [Serializable]
    public enum DataType
    {
        /// <summary>
        /// Implicit values from 0 in declaration order. Reordering changes serialized values.
        /// </summary>
        Text,
        Numeric,
        Boolean,
        Date
    }
    #endregion
}
