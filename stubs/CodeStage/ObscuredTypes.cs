// Replacement for the Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes): each type
// holds the plain value, with exactly one implicit conversion each way (and ObscuredInt's ++), the
// shape of the 1.x library that the scripts call.
// ObscuredPrefs keeps typed values in the PlayerPrefs file under keys of its own ("obscured:" + key), apart
// from plain PlayerPrefs keys; a read of another type than the one saved gives the default.
using System;
using System.Globalization;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt : IEquatable<ObscuredInt>, IFormattable
    {
        readonly int value;
        ObscuredInt(int value) { this.value = value; }
        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.value; }
        public static ObscuredInt operator ++(ObscuredInt input) { return new ObscuredInt(input.value + 1); }
        public bool Equals(ObscuredInt other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredInt o && Equals(o); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
        public string ToString(string format) { return value.ToString(format); }
        public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
    }

    public struct ObscuredLong : IEquatable<ObscuredLong>, IFormattable
    {
        readonly long value;
        ObscuredLong(long value) { this.value = value; }
        public static implicit operator ObscuredLong(long value) { return new ObscuredLong(value); }
        public static implicit operator long(ObscuredLong value) { return value.value; }
        public bool Equals(ObscuredLong other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredLong o && Equals(o); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
        public string ToString(string format) { return value.ToString(format); }
        public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
    }

    public struct ObscuredFloat : IEquatable<ObscuredFloat>, IFormattable
    {
        readonly float value;
        ObscuredFloat(float value) { this.value = value; }
        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat value) { return value.value; }
        public bool Equals(ObscuredFloat other) { return value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is ObscuredFloat o && Equals(o); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
        public string ToString(string format) { return value.ToString(format); }
        public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
    }

    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        readonly bool value;
        ObscuredBool(bool value) { this.value = value; }
        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public static implicit operator bool(ObscuredBool value) { return value.value; }
        public bool Equals(ObscuredBool other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredBool o && Equals(o); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
    }

    public static class ObscuredPrefs
    {
        const string Prefix = "obscured:";
        /// <summary>
        /// Keys and values are stored here as plain text, unlike the library's ObscuredPrefs, which
        /// encrypts both.
        /// </summary>
        static string Get(string key, string type) { return PlayerPrefs.GetRaw(Prefix + key, type); }
        static void Set(string key, string type, string value) { PlayerPrefs.SetRaw(Prefix + key, type, value); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            var v = Get(key, "int");
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }
        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }

        public static long GetLong(string key) { return GetLong(key, 0); }
        public static long GetLong(string key, long defaultValue)
        {
            var v = Get(key, "long");
            return v == null ? defaultValue : long.Parse(v, CultureInfo.InvariantCulture);
        }
        public static void SetLong(string key, long value) { Set(key, "long", value.ToString(CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key, float defaultValue)
        {
            var v = Get(key, "float");
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }
        public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }

        public static bool GetBool(string key, bool defaultValue)
        {
            var v = Get(key, "bool");
            return v == null ? defaultValue : v == "1";
        }
        public static void SetBool(string key, bool value) { Set(key, "bool", value ? "1" : "0"); }

        public static void Save() { PlayerPrefs.Save(); }
    }
}
