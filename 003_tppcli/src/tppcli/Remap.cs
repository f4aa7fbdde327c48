namespace tppcli
{
    /// <summary>
    /// The letter a ten-key key is remapped to; None keeps the key as it is.
    /// </summary>
    public enum Remap
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }
}
