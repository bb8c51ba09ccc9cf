namespace EmvTran
{
    /// <summary>
    /// Masks card data before it is handed to a caller.
    /// </summary>
    public class Ge
    {
        /// <summary>
        /// Keeps the first six and the last four characters and puts c over each one between; a
        /// value of ten characters or fewer is returned as it is.
        /// </summary>
        public string maskPan(string pan, char c)
        {
            if (pan.Length <= 10)
                return pan;
            return pan.Substring(0, 6) + new string(c, pan.Length - 10) + pan.Substring(pan.Length - 4);
        }

        /// <summary>
        /// Masks the card number before the separator ('D', or '=') as maskPan does, and puts '*'
        /// over every character after it.
        /// </summary>
        public string maskTrack2(string track2)
        {
            int sep = track2.IndexOfAny(new char[] { 'D', '=' });
            if (sep < 0)
                return maskPan(track2, '*');
            return maskPan(track2.Substring(0, sep), '*') + track2[sep] + new string('*', track2.Length - sep - 1);
        }
    }
}
