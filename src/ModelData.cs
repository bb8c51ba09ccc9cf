namespace ModelData
{
    /// <summary>
    /// Length style of a field. Each pair of names is one value, since General.cs, clsDetailField.cs
    /// and clsTran.cs use the first set and Field.cs and the field classes the second.
    /// </summary>
    public enum FixSize
    {
        fix = 0,
        BYTE = fix,
        @fixed = fix,
        unFix = 1,
        VARIABLE = unFix
    }

    /// <summary>
    /// Encoding of a field's value; aliases as in FixSize. NONE is a value of its own.
    /// </summary>
    public enum FieldType
    {
        Num = 0,
        BCD = Num,
        Bin = 1,
        BINARY = Bin,
        AN = 2,
        ASC = AN,
        ANS = 3,
        CP1255 = ANS,
        AS = 4,
        CP862 = AS,
        Tram = 5,
        NONE = 6
    }

    /// <summary>
    /// How a value is packed: Track2 packs digits two a byte padded on the right, KeyExchangeRes
    /// packs hex text two nibbles a byte with its own byte-count prefix.
    /// </summary>
    public enum FieldKind
    {
        String = 0,
        PLAIN = String,
        Track2 = 1,
        COMPRESS1 = Track2,
        KeyExchangeRes = 2,
        COMPRESS2 = KeyExchangeRes
    }

    /// <summary>
    /// Message field numbers, and the sub-field indexes of the field classes.
    /// </summary>
    public enum FieldNumber
    {
        _0, _1, _2, _3, _4, _5, _6, _7, _8, _9,
        _10, _11, _12, _13, _14, _15, _16, _17, _18, _19,
        _20, _21, _22, _23, _24, _25, _26, _27, _28, _29,
        _30, _31, _32, _33, _34, _35, _36, _37, _38, _39,
        _40, _41, _42, _43, _44, _45, _46, _47, _48, _49,
        _50, _51, _52, _53, _54, _55, _56, _57, _58, _59,
        _60, _61, _62, _63, _64, _65, _66, _67, _68, _69,
        _70, _71, _72, _73, _74, _75, _76, _77, _78, _79,
        _80, _81, _82, _83, _84, _85, _86, _87, _88, _89,
        _90, _91, _92, _93, _94, _95, _96, _97, _98, _99,
        _100, _101, _102, _103, _104, _105, _106, _107, _108, _109,
        _110, _111, _112, _113, _114, _115, _116, _117, _118, _119,
        _120, _121, _122, _123, _124, _125, _126, _127,
        First = 1, Second, Third, Fourth, Fifth, Sixth, Seventh, Eighth, Ninth, Tenth,
        Eleventh, Twelvth, Thirteenth,
        // The secondary-bitmap bit, and General's default index.
        Filed1 = 1,
        ISO_SELF_BITMAP = 1
    }

    public enum ErrorGlobal
    {
        SuccessStatus = 0,
        GeneralError,
        NullParameterConfigFile
    }
}
