/*
 * Serializable activation kinds with explicit values: Power is 0, External 1, Unknown 2.
 */
using System;

namespace InfoLib.ConfigStorage
{
    [Serializable]
    public enum StorageActivationType
    {
        Power = 0,
        External,
        Unknown
    }
}
