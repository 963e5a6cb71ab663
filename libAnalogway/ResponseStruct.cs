namespace libAnalogway
{
    /// <summary>
    /// One frame received from the switcher as a callback sees it: the whole line, the frame's
    /// value as raw JSON text, and the template's captures in order.
    /// </summary>
    public class ResponseStruct
    {
        public string frame = "";
        public string value = "";
        public string[] dataElts = new string[0];
        public int count;

        /// <summary>dataElts[i], or "" past the end.</summary>
        public string getElt(int i)
        {
            return i < count ? dataElts[i] : "";
        }
    }

    public static class StringHelper
    {
        /// <summary>Puts the parts of text into obj.dataElts and their number into obj.count.</summary>
        public static void splitData(string text, string delimiter, ref ResponseStruct obj)
        {
            if (obj == null) obj = new ResponseStruct();
            obj.dataElts = text.Split(delimiter);
            obj.count = obj.dataElts.Length;
        }
    }
}
