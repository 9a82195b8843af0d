/*
 * Maps a special parameter key to the .NET type of its value and to a unit category, using two
 * separate lookups that share no state. Each lookup narrows the key first by its length, then by
 * one character at a fixed position, and only then compares the whole key, exactly and
 * case-sensitively, against a stored key. This way most keys are rejected before any full string
 * comparison. The lengths, positions, characters and keys are all read from ResourceData and
 * StringResource on each call. Null or unrecognised keys fall back to string and to a default unit
 * category.
 */
namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        public partial struct SpecialParameterNameKeys
        {
            /// <summary>
            /// Returns int, double or bool for recognised keys and string for everything else,
            /// including null. A null key returns string without throwing, but the character read
            /// in case 1 throws if the stored index is not inside the key.
            /// </summary>
            public static System.Type GetSpecialParameterNameDataType(string key)
            {
                if (key != null)
                {
                    // The switch uses the key length minus a stored base length, so only keys
                    // exactly 0, 1 or 3 characters longer than that base can match. For example, a
                    // key one character longer than the base goes to case 1. Any other difference,
                    // including a negative one, goes straight to the string fallback.
                    switch (key.Length - ResourceData.ReadInt32(100112))
                    {
                        case 0:
                            if (key == StringResource.ReadString(376013))
                            {
                                return typeof(int);
                            }
                            break;
                        case 1:
                            // This index is valid only when the stored position is below the
                            // case-1 length (base plus one); otherwise the indexer throws
                            // IndexOutOfRangeException.
                            char marker = key[ResourceData.ReadInt32(100116)];
                            // Applies the same offset scheme to the character: its code minus a
                            // stored base character picks the case. Keys of equal length are thus
                            // split by this one character, and some cases test two stored keys
                            // that share it.
                            switch (marker - ResourceData.ReadInt32(100120))
                            {
                                case 0:
                                    if (key == StringResource.ReadString(66170))
                                    {
                                        return typeof(double);
                                    }
                                    if (key == StringResource.ReadString(65911))
                                    {
                                        return typeof(int);
                                    }
                                    break;
                                case 1:
                                    if (key == StringResource.ReadString(66179))
                                    {
                                        return typeof(int);
                                    }
                                    break;
                                case 2:
                                    if (key == StringResource.ReadString(65965) || key == StringResource.ReadString(66188))
                                    {
                                        return typeof(double);
                                    }
                                    break;
                                case 3:
                                    if (key == StringResource.ReadString(65992))
                                    {
                                        return typeof(double);
                                    }
                                    break;
                                case 4:
                                    if (key == StringResource.ReadString(66019) || key == StringResource.ReadString(66206))
                                    {
                                        return typeof(double);
                                    }
                                    break;
                                case 5:
                                    if (key == StringResource.ReadString(66046))
                                    {
                                        return typeof(bool);
                                    }
                                    break;
                                case 7:
                                    if (key == StringResource.ReadString(66233))
                                    {
                                        return typeof(double);
                                    }
                                    if (key == StringResource.ReadString(66082))
                                    {
                                        return typeof(bool);
                                    }
                                    break;
                                case 8:
                                    if (key == StringResource.ReadString(66100))
                                    {
                                        return typeof(double);
                                    }
                                    break;
                                // Reached for offset 6 and for any offset not listed above. The
                                // extra character test can only succeed if that stored character's
                                // offset is not a listed case, since such a character would have
                                // taken its own case.
                                default:
                                    if (marker == ResourceData.ReadInt32(100124) && key == StringResource.ReadString(376004))
                                    {
                                        return typeof(bool);
                                    }
                                    break;
                            }
                            break;
                        case 3:
                            if (key == StringResource.ReadString(375991))
                            {
                                return typeof(double);
                            }
                            break;
                    }
                }
                // Fallback for null keys, unmatched lengths or characters, and keys that pass the
                // length and character tests but differ from every stored key.
                return typeof(string);
            }

            /// <summary>
            /// The five keys whose string IDs also appear in the method above all return double
            /// there, so each of them is a numeric key that also has a unit here. Three more keys
            /// are recognised only in this method.
            /// </summary>
            public static UnitCategory GetSpecialParameterNameUnitType(string key)
            {
                if (key != null)
                {
                    int length = key.Length;
                    // Uses if/else rather than a length switch, so only two exact stored lengths
                    // are tested; any other length, and any null key, falls to the default unit
                    // below.
                    if (length == ResourceData.ReadInt32(100128))
                    {
                        // Offsets 1, 3 and 5, and any offset not listed, have no case and no
                        // default here, so they drop to the default return.
                        char marker = key[ResourceData.ReadInt32(100152)];
                        switch (marker - ResourceData.ReadInt32(100156))
                        {
                            case 0:
                                if (key == StringResource.ReadString(66170))
                                {
                                    return EpsilonAnchor.Invoke();
                                }
                                break;
                            case 2:
                                if (key == StringResource.ReadString(66188))
                                {
                                    return EpsilonAnchor.Invoke();
                                }
                                break;
                            case 7:
                                if (key == StringResource.ReadString(66233))
                                {
                                    return EpsilonAnchor.Invoke();
                                }
                                break;
                            case 4:
                                if (key == StringResource.ReadString(66206))
                                {
                                    return Holder1065.Invoke();
                                }
                                break;
                            case 8:
                                if (key == StringResource.ReadString(66100))
                                {
                                    return FrostFerry.Invoke();
                                }
                                break;
                        }
                    }
                    else if (length == ResourceData.ReadInt32(100132))
                    {
                        char marker = key[ResourceData.ReadInt32(100136)];
                        // The stored characters are tested in turn and at most one key comparison
                        // runs. A matching character with a different key still ends at the
                        // default below.
                        if (marker == ResourceData.ReadInt32(100140))
                        {
                            if (key == StringResource.ReadString(318907))
                            {
                                return EpsilonAnchor.Invoke();
                            }
                        }
                        else if (marker == ResourceData.ReadInt32(100144))
                        {
                            if (key == StringResource.ReadString(357779))
                            {
                                return Holder1065.Invoke();
                            }
                        }
                        else if (marker == ResourceData.ReadInt32(100148))
                        {
                            if (key == StringResource.ReadString(376020))
                            {
                                return FrostFerry.Invoke();
                            }
                        }
                    }
                }
                // Shared result for every unrecognised key: ForgeTypeIdHolder.UnitTypeId converted
                // by ForgeTypeIdConverter2.Convert, computed again on each call.
                return ForgeTypeIdConverter2.Convert(ForgeTypeIdHolder.UnitTypeId);
            }
        }
    }
}
