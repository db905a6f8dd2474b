/*
 * Holds five shared static string-to-integer dictionaries, each null until some code assigns it.
 */
using System.Collections.Generic;
internal class MappingConfig
{
    internal static Dictionary<string, int> Map1;
    internal static Dictionary<string, int> Map2;
    internal static Dictionary<string, int> Map3;
    internal static Dictionary<string, int> Map4;
    internal static Dictionary<string, int> Map5;
}
