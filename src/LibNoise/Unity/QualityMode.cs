/*
 * Declares three quality levels as an enum, ordered Low, Medium, High.
 */
using UnityEngine;

namespace LibNoise.Unity
{
    public enum QualityMode { Low, Medium, High };
}
