internal sealed class StringHasher
{
    /// <summary>
    /// Computes a deterministic FNV-1a hash for a string.
    /// </summary>
    /// <param name="s">String to get the hash for.</param>
    /// <returns>Hash code for the given string, or 0 for null.</returns>
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;
        if (s != null)
        {
            // Empty input keeps this value, unlike null's 0.
            hash = 2166136261;
            for (int i = 0; i < s.Length; ++i)
            {
                // Whole UTF-16 chars are mixed in, not bytes; the multiply wraps modulo 2^32.
                hash = (s[i] ^ hash) * 16777619;
            }
        }

        return hash;
    }
}
