/*
 * Models typed parameter values that are loaded from XML attributes and then written to, or read
 * back from, a handle through LWHelper calls. The abstract base parses a primary parameter id and
 * factor, plus optional numbered alternates, into two parallel lists, and reads an optional
 * min/max clamp range. Each subclass holds its own value and sets haschanged only when an
 * assignment really changes it. SetLW writes that value unless Default is set or, when not forced,
 * nothing has changed. GetLW reads only the primary parameter back, dividing numeric values by the
 * primary factor and clamping them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;
using System.Globalization;

namespace EvmeMex
{
    /// <summary>
    /// Base for every typed value; subclasses supply storage, comparison and the read/write calls
    /// for their type.
    /// </summary>
    public abstract class arctype
    {
        /// <summary>
        /// Default to the full decimal range, so clamping does nothing unless a subclass
        /// constructor or FromXml narrows it.
        /// </summary>
        protected decimal min;
        protected decimal max;
        public string type;
        /// <summary>
        /// Starts true, so the first SetLW writes even when not forced; each subclass clears it
        /// when it writes.
        /// </summary>
        public bool haschanged;
        private bool _Default;
        /// <summary>
        /// Parallel to m_factors: entry i of each list describes one target, and index 0 is the
        /// primary one used by Parameter, Factor and GetLW.
        /// </summary>
        protected List<int> m_altparams;
        protected List<decimal> m_factors;
        public abstract bool Equals(arctype rhs);
		public abstract bool SetLW(int handle, bool force);
        public abstract bool GetLW(int handle);
        public decimal Min { get { return min; } }
        public decimal Max { get { return max; } }
        /// <summary>
        /// Seeds index 0 of both lists, so Parameter and Factor never index an empty list even if
        /// FromXml is never called.
        /// </summary>
        public arctype()
        {
            min = decimal.MinValue;
            max = decimal.MaxValue;
            type = "";
            haschanged = true;
            m_altparams = new List<int>();
            m_factors = new List<decimal>();
            AddAltParam(0);
            AddFactor(1.0M);
        }

        /// <summary>
        /// Reads and writes slot 0 only; alternates can be added only through FromXml.
        /// </summary>
        public int Parameter
        {
            get { return m_altparams[0]; }
            set { m_altparams[0] = value; }
        }

        public decimal Factor
        {
            get { return m_factors[0]; }
            set { m_factors[0] = value; }
        }

        public bool Default
        {
            get { return _Default; }
            set { _Default = value; }
        }

        private void AddAltParam(int param)
        {
            m_altparams.Add(param);
        }

        private void AddFactor(decimal factor)
        {
            m_factors.Add(factor);
        }

        /// <summary>
        /// Returns false if "parameter" is missing or is not an integer, or if a parameterN is not
        /// an integer; otherwise fills the lists and returns true. For parameter="5" factor="2"
        /// parameter2="7", m_altparams becomes [5, 7] and m_factors becomes [2, 1.0]. Alternates
        /// are appended, so a second call adds to the lists already built.
        /// </summary>
        public bool FromXml(XmlNode lw)
        {
            XmlAttribute param_attr = lw.Attributes["parameter"];
            if (param_attr == null)
            {
                return false;
            }
            int param_value = 0;
            if (!int.TryParse(param_attr.Value, out param_value))
            {
                return false;
            }
            Parameter = param_value;

            decimal factor_value = 1.0M;
            XmlAttribute factor_attr = lw.Attributes["factor"];
            if (factor_attr != null)
            {
                // A factor that fails to parse stays at 1.0.
                if (!decimal.TryParse(factor_attr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out factor_value))
                    factor_value = 1.0M;
            }
            Factor = factor_value;

            // enum all specified parameterN (where N is given by integer i = 2, 3, 4...)
            for (int i = 2; i < 99; i++)
            {
                int paramN_value = 0;
                // Stays 1.0 when factorN is absent, so an alternate with no factor gets its value
                // unscaled.
                decimal factorN_value = 1.0M;
                XmlAttribute paramN_attr = lw.Attributes[string.Format("parameter{0}",i)];
                if (paramN_attr == null)
                {
                    // fine, we must have found all parameter n's
                    // this assumes there are no holes in the n sequence
                    break;
                }
                if (int.TryParse(paramN_attr.Value, out paramN_value))
                {
                    AddAltParam(paramN_value);
                }
                else
                {
                    return false;   // error
                }
                XmlAttribute factorN_attr = lw.Attributes[string.Format("factor{0}",i)];
                if (factorN_attr != null)
                {
                    decimal.TryParse(factorN_attr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out factorN_value);
                }
                AddFactor(factorN_value);
            }
            XmlAttribute min_attr = lw.Attributes["min"];
            XmlAttribute max_attr = lw.Attributes["max"];
            // The range is read only when both bounds are present; one bound on its own is
            // ignored.
            if (min_attr != null && max_attr != null)
            {
                decimal.TryParse(min_attr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out min);
                decimal.TryParse(max_attr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out max);
            }
            return true;
        }
    }

    /// <summary>
    /// Colour value whose components are clamped to 0..1 by default; FromXml runs after
    /// construction and can replace that range.
    /// </summary>
    class RGB : arctype
    {
        decimal _R;
        decimal _G;
        decimal _B;

        public RGB()
        {
            min = 0.0M;
            max = 1.0M;
            type = "rgb";
        }

        public decimal R
        {
            get { return _R; }
            // Compares before assigning, so writing the same value leaves haschanged untouched and
            // a later unforced SetLW is skipped.
            set { if (value != _R) { _R = value; haschanged = true; } }
        }

        public decimal G
        {
            get { return _G; }
            set { if (value != _G) { _G = value; haschanged = true; } }
        }

        public decimal B
        {
            get { return _B; }
            set { if (value != _B) { _B = value; haschanged = true; } }
        }

        /// <summary>
        /// rhs must be an RGB with the same Parameter; any other subclass makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }

            RGB rrhs = (RGB)rhs;
            return _R == rrhs.R && _G == rrhs.G && _B == rrhs.B;
        }

		/// <summary>
		/// Each target gets every component multiplied by its own factor and then clamped. With R =
		/// 0.8, factors [1, 2] and max 1, the primary receives 0.8 and the alternate 1.6 clamped to
		/// 1.0. Every target is attempted even after a failure, and the result is true only if none
		/// failed.
		/// </summary>
		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
            // Cleared before the writes, so a failed write is not attempted again by an unforced
            // call until a value changes.
            haschanged = false;
			int error = 0;
            for (int i = 0; i < m_altparams.Count; i++ )
            {
                decimal r_fac = _R * m_factors[i];
                decimal g_fac = _G * m_factors[i];
                decimal b_fac = _B * m_factors[i];
                if (r_fac < min) { r_fac = min; }
                if (r_fac > max) { r_fac = max; }
                if (g_fac < min) { g_fac = min; }
                if (g_fac > max) { g_fac = max; }
                if (b_fac < min) { b_fac = min; }
                if (b_fac > max) { b_fac = max; }
                if (!LWHelper.MESetRGB(handle, m_altparams[i], (float)r_fac, (float)g_fac, (float)b_fac)) { error++; }
            }
            return error == 0;
        }

        /// <summary>
        /// Reads only the primary parameter and undoes its factor. A read of 0.6 with Factor 2
        /// stores 0.3. The assignments go through the properties, so any component that differs
        /// sets haschanged.
        /// </summary>
        public override bool GetLW(int handle)
        {
            float r = 0;
            float g = 0;
            float b = 0;
            if (LWHelper.MEGetRGB(handle, Parameter, out r, out g, out b))
            {
                R = (decimal) r / Factor;
                G = (decimal) g / Factor;
                B = (decimal) b / Factor;
                // Clamping also goes through the properties, so a clamped component sets
                // haschanged as well.
                if (R < min) { R = min; }
                if (R > max) { R = max; }
                if (G < min) { G = min; }
                if (G > max) { G = max; }
                if (B < min) { B = min; }
                if (B > max) { B = max; }
                return true;
            }
            return false;
        }
    }

    class Float : arctype
    {
        decimal _D;
        public Float()
        {
            type = "float";
        }

        public decimal D
        {
            get { return _D; }
            set { if (value != _D) { _D = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }
            Float rrhs = (Float)rhs;
            return D == rrhs.D;
        }

		/// <summary>
		/// Parameter -1 selects the scale call: it sends _D with no factor, no clamp and no
		/// alternates. Any other value writes each target scaled and clamped, as in RGB.
		/// </summary>
		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			if (Parameter == -1)
			{
				return LWHelper.MESetScale(handle, (double)_D);
			}
			else
			{
				int error = 0;
                for (int i = 0; i < m_altparams.Count; i++)
                {
                    decimal d_fac = _D * m_factors[i];
                    if (d_fac < min) { d_fac = min; }
                    if (d_fac > max) { d_fac = max; }

                    if (!LWHelper.MESetFloat(handle, m_altparams[i], (float)d_fac))
                    {
                        error++;
                    }
                }
                return error == 0;
            }
		}

        /// <summary>
        /// A Parameter of -1 reads the scale value instead of a float parameter. Both paths then
        /// divide by Factor and clamp.
        /// </summary>
        public override bool GetLW(int handle)
        {
            float v = 0;
            if (Parameter == -1)
            {
                double dd = 0;
                if (!LWHelper.MEGetScale(handle, out dd))
                {
                    return false;
                }
                v = (float)dd;
            }
            else if (!LWHelper.MEGetFloat(handle, Parameter, out v))
            { 
                return false;
            }
            // Assigns the field directly, so a read never sets haschanged here, unlike Int.GetLW,
            // which assigns through D.
            _D = (decimal)v / Factor;
            if (_D < min) { _D = min; }
            if (_D > max) { _D = max; }
            return true;
        }
    }

    class Int : arctype
    {
        decimal _D;
        public Int()
        {
            type = "int";
        }

        public decimal D
        {
            get { return _D; }
            set { if (value != _D) { _D = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }
            Int rrhs = (Int)rhs;
            return _D == rrhs.D;
        }

		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			int error = 0;
            for (int i = 0; i < m_altparams.Count; i++)
            {
                decimal d_fac = _D * m_factors[i];
                if (d_fac < min) { d_fac = min; }
                if (d_fac > max) { d_fac = max; }
                // The cast truncates toward zero, so 2.7 is sent as 2 and -2.7 as -2. A scaled
                // value outside the int range makes the cast throw OverflowException.
                if (!LWHelper.MESetInt(handle, m_altparams[i], (int)d_fac)) { error++; }
            }
            return error == 0;
        }

        public override bool GetLW(int handle)
        {
            int v = 0;
            if (!LWHelper.MEGetInt(handle, Parameter, out v)) { return false; }
            // Assigns through D, so a value read that differs from the stored one sets haschanged;
            // the clamps below then write the field directly.
            D = (decimal) v / Factor;
            if (_D < min) { _D = min; }
            if (_D > max) { _D = max; }
            return true;
        }
    }

    class Str : arctype
    {
        string _S = "";
        public Str()
        {
            type = "string";
        }

        public string S
        {
            get { return _S; }
            set { if (value != _S) { _S = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }

            Str rrhs = (Str)rhs;
            return S == rrhs.S;
        }

		/// <summary>
		/// Only the primary parameter is written; factors, the range and any alternates are not
		/// used for strings.
		/// </summary>
		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			return LWHelper.MESetString(handle, Parameter, _S);
        }

        public override bool GetLW(int handle)
        {
            IntPtr ptr;
            if (!LWHelper.MEGetString(handle, Parameter, out ptr))
            {
                return false;
            }
            // Goes through S, so a string that differs from the stored one sets haschanged.
            S = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeBSTR(ptr);
            return true;
        }
    }

    class Bool : arctype
    {
        bool _B;
        public Bool()
        {
            type = "bool";
        }

        public bool B
        {
            get { return _B; }
            set { if (value != _B) { _B = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }
            Bool rrhs = (Bool)rhs;
            return B == rrhs.B;
        }

		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			// Sends true as 1 and false as 0 to the primary parameter only.
			return LWHelper.MESetBOOL(handle, Parameter, (B) ? 1 : 0);
        }

        public override bool GetLW(int handle)
        {
            int v = 0;
            if (!LWHelper.MEGetBOOL(handle, Parameter, out v)) { return false; }
            // Only exactly 1 counts as true; any other value, such as 2, reads as false.
            B = (v == 1) ? true : false;
            return true;
        }
    }

    /// <summary>
    /// Point value stored as floats; it uses only the primary parameter and applies neither factors
    /// nor clamping in either direction.
    /// </summary>
    class XYZFloat : arctype
    {
        float _X;
        float _Y;
        float _Z;

        public XYZFloat()
        {
            type = "xyzfloat";
        }

        public float X
        {
            get { return _X; }
            set { if (value != _X) { _X = value; haschanged = true; } }
        }

        public float Y
        {
            get { return _Y; }
            set { if (value != _Y) { _Y = value; haschanged = true; } }
        }

        public float Z
        {
            get { return _Z; }
            set { if (value != _Z) { _Z = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }

            XYZFloat rrhs = (XYZFloat)rhs;
            return X == rrhs.X && Y == rrhs.Y && Z == rrhs.Z;
        }

		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			// Writes through the point setter; XYZFloatVector reads through the same call but
			// writes through the vector setter.
			return LWHelper.MESetXYZPoint(handle, Parameter, _X, _Y, _Z);
        }

        public override bool GetLW(int handle)
        {
            float x = 0;
            float y = 0;
            float z = 0;
            if (!LWHelper.MEGetXYZ(handle, Parameter, out x, out y, out z))
            {
                return false;
            }
            X = x;
            Y = y;
            Z = z;
            return true;
        }
    }

    /// <summary>
    /// Same storage and read path as XYZFloat; only the call SetLW makes differs.
    /// </summary>
    class XYZFloatVector : arctype
    {
        float _X;
        float _Y;
        float _Z;

        public XYZFloatVector()
        {
            type = "xyzfloatvector";
        }

        public float X
        {
            get { return _X; }
            set { if (value != _X) { _X = value; haschanged = true; } }
        }

        public float Y
        {
            get { return _Y; }
            set { if (value != _Y) { _Y = value; haschanged = true; } }
        }

        public float Z
        {
            get { return _Z; }
            set { if (value != _Z) { _Z = value; haschanged = true; } }
        }

        public override bool Equals(arctype rhs)
        {
            if (rhs.Parameter != Parameter)
            {
                return false;
            }

            XYZFloatVector rrhs = (XYZFloatVector)rhs;
            return X == rrhs.X && Y == rrhs.Y && Z == rrhs.Z;
        }

		public override bool SetLW(int handle, bool force = false)
		{
			if (Default) { return true; }
			if (!force && !haschanged) { return true; }
			haschanged = false;
			return LWHelper.MESetXYZVector(handle, Parameter, _X, _Y, _Z);
        }

        public override bool GetLW(int handle)
        {
            float x = 0;
            float y = 0;
            float z = 0;
            if (!LWHelper.MEGetXYZ(handle, Parameter, out x, out y, out z))
            {
                return false;
            }
            X = x;
            Y = y;
            Z = z;
            return true;
        }
    }

    /// <summary>
    /// Holds a shader selection built from constructor arguments rather than from FromXml.
    /// </summary>
    public class Shaders : arctype
    {
        string n;
        string p;
        string f;
        string v;
        string i;

        public Shaders(string id, string name, string path, string file, string value)
        {
            type = "shaders";
            n = name;
            p = path;
            f = file;
            v = value;
            i = id;
        }

		/// <summary>
		/// Ignores Default, haschanged and force and makes the call every time. The third argument
		/// joins the two properties, so File "a" and Path "b" give "//a/b". The five flags come
		/// from the first five characters of the value string.
		/// </summary>
		public override bool SetLW(int handle, bool force = false)
		{
			return LWHelper.MEApplyShaders(handle, File, "//" + File + "/" + Path, IsSet(0), IsSet(1), IsSet(2), IsSet(3), IsSet(4));
		}
		public string Name { get { return n; } }
		public string Path { get { return p; } }
		public string File { get { return f; } }
		public string ID { get { return i; } }
		/// <summary>
		/// True only when the character at index is '1'; the value string needs at least index + 1
		/// characters, or indexing throws IndexOutOfRangeException.
		/// </summary>
		public bool IsSet(int index)
		{
            return v[index] == '1';
        }
        public override bool Equals(arctype rhs)
        {
            throw new Exception("not implemented");
        }
        public override bool GetLW(int handle)
        {
            throw new Exception("not implemented");
        }
    }
}
