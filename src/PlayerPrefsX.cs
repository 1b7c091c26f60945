/*
 * Stores arrays and a Vector3 in Unity PlayerPrefs as one string per key, with the elements joined
 * by a separator, and reads them back by splitting that string. Bool, int and float arrays use
 * '|'. String arrays use a newline unless a separator char is passed. Vector3 is saved and loaded
 * through the float-array pair. Plain getters return an empty array when the key is absent, and
 * the defaultValue/defaultSize overloads return a filled array instead. Setters return false for
 * an empty array, or when PlayerPrefs.SetString throws, and write nothing in that case.
 */
using System;
using UnityEngine;
using System.Text;

public static class PlayerPrefsX
{
    /// <summary>
    /// Sets the vector3.
    /// </summary>
    public static bool SetVector3(string key, Vector3 vector)
    {
        // Components are stored in x, y, z order, and GetVector3 reads indices 0, 1, 2 in the same
        // order.
        return SetFloatArray(key, new float[3] { vector.x, vector.y, vector.z });
    }

    /// <summary>
    /// Gets the vector3.
    /// </summary>
    public static Vector3 GetVector3(string key)
    {
        float[] floatArray = GetFloatArray(key);
        // A missing key gives an empty array and therefore Vector3.zero. A stored array longer
        // than three uses only its first three values.
        if (floatArray.Length < 3)
            return Vector3.zero;
        else
            return new Vector3(floatArray[0], floatArray[1], floatArray[2]);
    }

    public static bool SetBoolArray(string key, params bool[] boolArray)
    {
        // Returning before the write leaves any value already stored under the key unchanged.
        if (boolArray.Length == 0)
            return false;
        StringBuilder builder = new StringBuilder();
        // Appends the separator after every element except the last, so {true,false,true} becomes
        // "True|False|True".
        for (int i = 0; i < boolArray.Length - 1; i++)
            builder.Append(boolArray[i]).Append("|");
        builder.Append(boolArray[boolArray.Length - 1]);
        try {
            PlayerPrefs.SetString(key, builder.ToString());
        } catch (Exception) {
            return false;
        }
        return true;
    }

    public static bool[] GetBoolArray(string key)
    {
        if (PlayerPrefs.HasKey(key) == false)
            return new bool[0];
        string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
        bool[] boolArray = new bool[stringArray.Length];
        for (int i = 0; i < stringArray.Length; i++)
            boolArray[i] = Convert.ToBoolean(stringArray[i]);
        return boolArray;
    }

    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key) == false) {
            // A defaultSize of 0 yields an empty array, and a negative size throws when the array
            // is allocated.
            bool[] boolArray = new bool[defaultSize];
            for (int i = 0; i < defaultSize; i++)
                boolArray[i] = defaultValue;
            return boolArray;
        }
        // When the key exists, the stored array is returned even if its length differs from
        // defaultSize.
        return GetBoolArray(key);
    }


    public static bool SetIntArray(string key, params int[] intArray)
    {
        if (intArray.Length == 0)
            return false;
        StringBuilder builder = new StringBuilder();
        // For example, {5,-2,7} is stored as "5|-2|7".
        for (int i = 0; i < intArray.Length - 1; i++)
            builder.Append(intArray[i]).Append("|");
        builder.Append(intArray[intArray.Length - 1]);
        try {
            PlayerPrefs.SetString(key, builder.ToString());
        } catch (Exception) {
            return false;
        }
        return true;
    }

    public static int[] GetIntArray(string key)
    {
        if (PlayerPrefs.HasKey(key) == false)
            return new int[0];
        string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
        int[] intArray = new int[stringArray.Length];
        for (int i = 0; i < stringArray.Length; i++)
            intArray[i] = Convert.ToInt32(stringArray[i]);
        return intArray;
    }

    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key) == false) {
            int[] intArray = new int[defaultSize];
            for (int i = 0; i < defaultSize; i++)
                intArray[i] = defaultValue;
            return intArray;
        }
        return GetIntArray(key);
    }


    public static bool SetFloatArray(string key, params float[] floatArray)
    {
        if (floatArray.Length == 0)
            return false;
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < floatArray.Length - 1; i++)
            builder.Append(floatArray[i]).Append("|");
        builder.Append(floatArray[floatArray.Length - 1]);
        try {
            PlayerPrefs.SetString(key, builder.ToString());
        } catch (Exception) {
            return false;
        }
        return true;
    }


    public static float[] GetFloatArray(string key)
    {
        if (PlayerPrefs.HasKey(key) == false)
            return new float[0];
        string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
        float[] floatArray = new float[stringArray.Length];
        for (int i = 0; i < stringArray.Length; i++)
            floatArray[i] = Convert.ToSingle(stringArray[i]);
        return floatArray;
    }


    public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key) == false) {
            float[] floatArray = new float[defaultSize];
            for (int i = 0; i < defaultSize; i++)
                floatArray[i] = defaultValue;
            return floatArray;
        }
        return GetFloatArray(key);
    }


    /// <summary>
    /// An element that contains the separator splits into extra elements on read: {"a|b","c"} saved
    /// with '|' reads back as three strings.
    /// </summary>
    public static bool SetStringArray(string key, char separator,
                                      params string[] stringArray)
    {
        if (stringArray.Length == 0)
            return false;
        try {
            PlayerPrefs.SetString(key, String.Join(separator.ToString(), stringArray));
        } catch (Exception) {
            return false;
        }
        return true;
    }


    public static bool SetStringArray(string key, params string[] stringArray)
    {
        // Delegates to the overload with a newline separator, which matches the newline used by
        // the GetStringArray overloads that take no separator.
        if (SetStringArray(key, "\n"[0], stringArray) == false)
            return false;
        return true;
    }


    public static string[] GetStringArray(string key, char separator)
    {
        if (PlayerPrefs.HasKey(key) == false)
            return new string[0];
        // A stored array of one empty string, {""}, comes back as {""}, because splitting ""
        // yields one empty element.
        return PlayerPrefs.GetString(key).Split(separator);
    }


    public static string[] GetStringArray(string key)
    {
        if (PlayerPrefs.HasKey(key) == false)
            return new string[0];
        return PlayerPrefs.GetString(key).Split("\n"[0]);
    }


    public static string[] GetStringArray(string key, char separator,
                                          string defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key) == false) {
            string[] stringArray = new string[defaultSize];
            for (int i = 0; i < defaultSize; i++)
                stringArray[i] = defaultValue;
            return stringArray;
        }
        // When the key exists, this behaves like GetStringArray(key, separator), and the defaults
        // are ignored.
        return PlayerPrefs.GetString(key).Split(separator);
    }


    public static string[] GetStringArray(string key,
                                          string defaultValue, int defaultSize)
    {
        // Uses the same newline separator as the string setter that takes no separator char.
        return GetStringArray(key, "\n"[0], defaultValue, defaultSize);
    }
}
