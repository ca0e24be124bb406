// Stand-in for the rest of the LibNoise.Unity library, which no registry serves: the scripts
// only name this namespace in a using and call nothing in it.
namespace LibNoise.Unity.Operator { }
