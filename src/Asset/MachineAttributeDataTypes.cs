/*
 * Lists six data types a machine attribute can take, numbered 0 to 5.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    using System;

    public enum MachineAttributeDataTypes
    {
        String,
        Integer,
        Float,
        Decimal,
        DateTime,
        Boolean
    }
}
