/*
 * Enumerates five noise kinds; Perlin, listed first, is the default value.
 */
using System.Xml.Serialization;
using UnityEngine;

public enum NoiseType
{
    Perlin,
    Billow,
    RiggedMultifractal,
    Voronoi,
    Mix,
}
