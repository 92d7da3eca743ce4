namespace AElfred {
  /** Utility class that collects statically-accessible methods.
   * These focus on methods to classify XML characters: whitespace,
   * name characters, public Id characters, and so on.
   */
  public class XmlUtils {

    /**
     * Is this character allowed in an XML name?
     * <p>This check includes all of the contributing check methods below.</p>
     * @param c The next character.
     * @return A true value if the character is permitted in a name.
     */
    public static bool isXmlNameChar (char c)
    {
      // This accepts digits, '.', '-', combining characters and extenders, which may not begin a
      // name. It is only valid for characters after the first, so the first character needs a
      // stricter check. The single-character comparisons come first so that common ASCII
      // punctuation returns before the long range scans. The order affects cost only, not the
      // result.
      return(c == '.' || c == '-' || c == '_' || c == ':'
          || isXmlLetter(c) || isXmlDigit(c)
          || isXmlCombiningChar(c) || isXmlExtender(c));
    }

    /**
     * Is this character a legal XML extender?
     * @param c The character to test.
     * @return true if the character is an extender.
     */
    public static bool isXmlExtender (char c) {
      // Extenders, like combining characters, are only valid after the first character of a name.
      // Three of the runs cover just two or three code units, for example 309D–309E. None of these
      // values lies in the base-character or ideographic ranges, so the result does not depend on
      // which test runs first.
      return(c == '\u00b7'
          || c == '\u02d0'
          || c == '\u02d1'
          || c == '\u0387'
          || c == '\u0640'
          || c == '\u0e46'
          || c == '\u0ec6'
          || c == '\u3005'
          || (c >= '\u3031' && c <= '\u3035')
          || (c >= '\u309d' && c <= '\u309e')
          || (c >= '\u30fc' && c <= '\u30fe'));
    }

    /**
     * Is this a digit character?  
     * <p>Checks for the Unicode ranges U+0030 to U+0039, 
     * U+0660 to U+0669, U+06F0 to U+06F9, U+0966 to U+096F, 
     * U+09E6 to U+09EF, U+0A66 to U+0A6F, U+0AE6 to U+0AEF, 
     * U+0B66 to U+0B6F, U+0BE7 to U+0BEF, U+0C66 to U+0C6F, 
     * U+0CE6 to U+0CEF, U+0D66 to U+0D6F, U+0E50 to U+0E59, 
     * U+0ED0 to U+0ED9, and U+0F20 to U+0F29.</p>
     * @param c The character to test.
     * @return true if the character is a digit.
     */
    public static bool isXmlDigit (char c) {
      // Only '0'–'9' are digits within ASCII. Each range is inclusive, so 0660–0669 covers ten
      // code units, but 0BE7–0BEF covers nine. Digits are not letters, so isXmlLetter returns
      // false for them, and isXmlNameChar has to test this separately.
      return ((c >= '\u0030' && c <= '\u0039')
           || (c >= '\u0660' && c <= '\u0669')
           || (c >= '\u06f0' && c <= '\u06f9')
           || (c >= '\u0966' && c <= '\u096f')
           || (c >= '\u09e6' && c <= '\u09ef')
           || (c >= '\u0a66' && c <= '\u0a6f')
           || (c >= '\u0ae6' && c <= '\u0aef')
           || (c >= '\u0b66' && c <= '\u0b6f')
           || (c >= '\u0be7' && c <= '\u0bef')
           || (c >= '\u0c66' && c <= '\u0c6f')
           || (c >= '\u0ce6' && c <= '\u0cef')
           || (c >= '\u0d66' && c <= '\u0d6f')
           || (c >= '\u0e50' && c <= '\u0e59')
           || (c >= '\u0ed0' && c <= '\u0ed9')
           || (c >= '\u0f20' && c <= '\u0f29'));
    }

    /**
     * Is this a combining character?
     * @param c The character to test.
     * @return A true value if the character is a combining character.
     */
    public static bool isXmlCombiningChar (char c) {
      // Combining characters may follow the first character of a name but never start one. Single
      // code points use ==, and runs use inclusive bounds. For example, 05A3–05B9 together with
      // 05BB–05BD leaves U+05BA out, and U+05A2 is likewise excluded.
      return ((c >= '\u0300' && c <= '\u0345')
          || (c >= '\u0360' && c <= '\u0361')
          || (c >= '\u0483' && c <= '\u0486')
          || (c >= '\u0591' && c <= '\u05a1')
          || (c >= '\u05a3' && c <= '\u05b9')
          || (c >= '\u05bb' && c <= '\u05bd')
          || c == '\u05bf'
          || (c >= '\u05c1' && c <= '\u05c2')
          || c == '\u05c4'
          || (c >= '\u064b' && c <= '\u0652')
          || c == '\u0670'
          || (c >= '\u06d6' && c <= '\u06e4')
          || (c >= '\u06e7' && c <= '\u06e8')
          || (c >= '\u06ea' && c <= '\u06ed')
          || (c >= '\u0901' && c <= '\u0903')
          || c == '\u093c'
          || (c >= '\u093e' && c <= '\u094d')
          || (c >= '\u0951' && c <= '\u0954')
          || (c >= '\u0962' && c <= '\u0963')
          || (c >= '\u0981' && c <= '\u0983')
          || c == '\u09bc'
          || (c >= '\u09be' && c <= '\u09c4')
          || (c >= '\u09c7' && c <= '\u09c8')
          || (c >= '\u09cb' && c <= '\u09cd')
          || c == '\u09d7'
          || (c >= '\u09e2' && c <= '\u09e3')
          || c == '\u0a02'
          || c == '\u0a3c'
          || (c >= '\u0a3e' && c <= '\u0a42')
          || (c >= '\u0a47' && c <= '\u0a48')
          || (c >= '\u0a4b' && c <= '\u0a4d')
          || (c >= '\u0a70' && c <= '\u0a71')
          || (c >= '\u0a81' && c <= '\u0a83')
          || c == '\u0abc'
          || (c >= '\u0abe' && c <= '\u0ac5')
          || (c >= '\u0ac7' && c <= '\u0ac9')
          || (c >= '\u0acb' && c <= '\u0acd')
          || (c >= '\u0b01' && c <= '\u0b03')
          || c == '\u0b3c'
          || (c >= '\u0b3e' && c <= '\u0b43')
          || (c >= '\u0b47' && c <= '\u0b48')
          || (c >= '\u0b4b' && c <= '\u0b4d')
          || (c >= '\u0b56' && c <= '\u0b57')
          || (c >= '\u0b82' && c <= '\u0b83')
          || (c >= '\u0bbe' && c <= '\u0bc2')
          || (c >= '\u0bc6' && c <= '\u0bc8')
          || (c >= '\u0bca' && c <= '\u0bcd')
          || c == '\u0bd7'
          || (c >= '\u0c01' && c <= '\u0c03')
          || (c >= '\u0c3e' && c <= '\u0c44')
          || (c >= '\u0c46' && c <= '\u0c48')
          || (c >= '\u0c4a' && c <= '\u0c4d')
          || (c >= '\u0c55' && c <= '\u0c56')
          || (c >= '\u0c82' && c <= '\u0c83')
          || (c >= '\u0cbe' && c <= '\u0cc4')
          || (c >= '\u0cc6' && c <= '\u0cc8')
          || (c >= '\u0cca' && c <= '\u0ccd')
          || (c >= '\u0cd5' && c <= '\u0cd6')
          || (c >= '\u0d02' && c <= '\u0d03')
          || (c >= '\u0d3e' && c <= '\u0d43')
          || (c >= '\u0d46' && c <= '\u0d48')
          || (c >= '\u0d4a' && c <= '\u0d4d')
          || c == '\u0d57'
          || c == '\u0e31'
          || (c >= '\u0e34' && c <= '\u0e3a')
          || (c >= '\u0e47' && c <= '\u0e4e')
          || c == '\u0eb1'
          || (c >= '\u0eb4' && c <= '\u0eb9')
          || (c >= '\u0ebb' && c <= '\u0ebc')
          || (c >= '\u0ec8' && c <= '\u0ecd')
          || (c >= '\u0f18' && c <= '\u0f19')
          || c == '\u0f35'
          || c == '\u0f37'
          || c == '\u0f39'
          || (c >= '\u0f3e' && c <= '\u0f3f')
          || (c >= '\u0f71' && c <= '\u0f84')
          || (c >= '\u0f86' && c <= '\u0f8b')
          || (c >= '\u0f90' && c <= '\u0f95')
          || c == '\u0f97'
          || (c >= '\u0f99' && c <= '\u0fad')
          || (c >= '\u0fb1' && c <= '\u0fb7')
          || c == '\u0fb9'
          || (c >= '\u20d0' && c <= '\u20dc')
          || c == '\u20e1'
          || (c >= '\u302a' && c <= '\u302f')
          || (c >= '\u3099' && c <= '\u309a'));
    }

    /** Is this an ideographic character?
     * @param c The character to test.
     * @return A true value if the character is an ideographic character.
     */
    public static bool isXmlIdeographic (char c) {
      // These ranges do not overlap the extender list, so U+3005 is an extender and not an
      // ideograph, while U+3007 is an ideograph. A range with a gap must be written as two ranges,
      // because each pair of bounds is inclusive.
      return ((c >= '\u4e00' && c <= '\u9fa5')
          || c == '\u3007'
          || (c >= '\u3021' && c <= '\u3029'));
    }

    /** Is this a base character?
     * @param c The character to test.
     * @return A true value if the character is a base character.
     */
    public static bool isXmlBaseChar (char c) {
      // All ranges are inclusive at both ends. Gaps are deliberate: the Latin-1 block is split
      // into C0–D6, D8–F6 and F8–FF, so U+00D7 and U+00F7 return false while U+00E9 returns true.
      // ASCII letters are only A–Z and a–z, so '@' (U+0040) and '[' (U+005B) just outside them are
      // false. The last range covers the precomposed Hangul syllables U+AC00–U+D7A3, which ends
      // below the surrogate block.
      return ((c >= '\u0041' && c <= '\u005a')
          || (c >= '\u0061' && c <= '\u007a')
          || (c >= '\u00c0' && c <= '\u00d6')
          || (c >= '\u00d8' && c <= '\u00f6')
          || (c >= '\u00f8' && c <= '\u00ff')
          || (c >= '\u0100' && c <= '\u0131')
          || (c >= '\u0134' && c <= '\u013e')
          || (c >= '\u0141' && c <= '\u0148')
          || (c >= '\u014a' && c <= '\u017e')
          || (c >= '\u0180' && c <= '\u01c3')
          || (c >= '\u01cd' && c <= '\u01f0')
          || (c >= '\u01f4' && c <= '\u01f5')
          || (c >= '\u01fa' && c <= '\u0217')
          || (c >= '\u0250' && c <= '\u02a8')
          || (c >= '\u02bb' && c <= '\u02c1')
          || c == '\u0386'
          || (c >= '\u0388' && c <= '\u038a')
          || c == '\u038c'
          || (c >= '\u038e' && c <= '\u03a1')
          || (c >= '\u03a3' && c <= '\u03ce')
          || (c >= '\u03d0' && c <= '\u03d6')
          || c == '\u03da'
          || c == '\u03dc'
          || c == '\u03de'
          || c == '\u03e0'
          || (c >= '\u03e2' && c <= '\u03f3')
          || (c >= '\u0401' && c <= '\u040c')
          || (c >= '\u040e' && c <= '\u044f')
          || (c >= '\u0451' && c <= '\u045c')
          || (c >= '\u045e' && c <= '\u0481')
          || (c >= '\u0490' && c <= '\u04c4')
          || (c >= '\u04c7' && c <= '\u04c8')
          || (c >= '\u04cb' && c <= '\u04cc')
          || (c >= '\u04d0' && c <= '\u04eb')
          || (c >= '\u04ee' && c <= '\u04f5')
          || (c >= '\u04f8' && c <= '\u04f9')
          || (c >= '\u0531' && c <= '\u0556')
          || c == '\u0559'
          || (c >= '\u0561' && c <= '\u0586')
          || (c >= '\u05d0' && c <= '\u05ea')
          || (c >= '\u05f0' && c <= '\u05f2')
          || (c >= '\u0621' && c <= '\u063a')
          || (c >= '\u0641' && c <= '\u064a')
          || (c >= '\u0671' && c <= '\u06b7')
          || (c >= '\u06ba' && c <= '\u06be')
          || (c >= '\u06c0' && c <= '\u06ce')
          || (c >= '\u06d0' && c <= '\u06d3')
          || c == '\u06d5'
          || (c >= '\u06e5' && c <= '\u06e6')
          || (c >= '\u0905' && c <= '\u0939')
          || c == '\u093d'
          || (c >= '\u0958' && c <= '\u0961')
          || (c >= '\u0985' && c <= '\u098c')
          || (c >= '\u098f' && c <= '\u0990')
          || (c >= '\u0993' && c <= '\u09a8')
          || (c >= '\u09aa' && c <= '\u09b0')
          || c == '\u09b2'
          || (c >= '\u09b6' && c <= '\u09b9')
          || (c >= '\u09dc' && c <= '\u09dd')
          || (c >= '\u09df' && c <= '\u09e1')
          || (c >= '\u09f0' && c <= '\u09f1')
          || (c >= '\u0a05' && c <= '\u0a0a')
          || (c >= '\u0a0f' && c <= '\u0a10')
          || (c >= '\u0a13' && c <= '\u0a28')
          || (c >= '\u0a2a' && c <= '\u0a30')
          || (c >= '\u0a32' && c <= '\u0a33')
          || (c >= '\u0a35' && c <= '\u0a36')
          || (c >= '\u0a38' && c <= '\u0a39')
          || (c >= '\u0a59' && c <= '\u0a5c')
          || c == '\u0a5e'
          || (c >= '\u0a72' && c <= '\u0a74')
          || (c >= '\u0a85' && c <= '\u0a8b')
          || c == '\u0a8d'
          || (c >= '\u0a8f' && c <= '\u0a91')
          || (c >= '\u0a93' && c <= '\u0aa8')
          || (c >= '\u0aaa' && c <= '\u0ab0')
          || (c >= '\u0ab2' && c <= '\u0ab3')
          || (c >= '\u0ab5' && c <= '\u0ab9')
          || c == '\u0abd'
          || c == '\u0ae0'
          || (c >= '\u0b05' && c <= '\u0b0c')
          || (c >= '\u0b0f' && c <= '\u0b10')
          || (c >= '\u0b13' && c <= '\u0b28')
          || (c >= '\u0b2a' && c <= '\u0b30')
          || (c >= '\u0b32' && c <= '\u0b33')
          || (c >= '\u0b36' && c <= '\u0b39')
          || c == '\u0b3d'
          || (c >= '\u0b5c' && c <= '\u0b5d')
          || (c >= '\u0b5f' && c <= '\u0b61')
          || (c >= '\u0b85' && c <= '\u0b8a')
          || (c >= '\u0b8e' && c <= '\u0b90')
          || (c >= '\u0b92' && c <= '\u0b95')
          || (c >= '\u0b99' && c <= '\u0b9a')
          || c == '\u0b9c'
          || (c >= '\u0b9e' && c <= '\u0b9f')
          || (c >= '\u0ba3' && c <= '\u0ba4')
          || (c >= '\u0ba8' && c <= '\u0baa')
          || (c >= '\u0bae' && c <= '\u0bb5')
          || (c >= '\u0bb7' && c <= '\u0bb9')
          || (c >= '\u0c05' && c <= '\u0c0c')
          || (c >= '\u0c0e' && c <= '\u0c10')
          || (c >= '\u0c12' && c <= '\u0c28')
          || (c >= '\u0c2a' && c <= '\u0c33')
          || (c >= '\u0c35' && c <= '\u0c39')
          || (c >= '\u0c60' && c <= '\u0c61')
          || (c >= '\u0c85' && c <= '\u0c8c')
          || (c >= '\u0c8e' && c <= '\u0c90')
          || (c >= '\u0c92' && c <= '\u0ca8')
          || (c >= '\u0caa' && c <= '\u0cb3')
          || (c >= '\u0cb5' && c <= '\u0cb9')
          || c == '\u0cde'
          || (c >= '\u0ce0' && c <= '\u0ce1')
          || (c >= '\u0d05' && c <= '\u0d0c')
          || (c >= '\u0d0e' && c <= '\u0d10')
          || (c >= '\u0d12' && c <= '\u0d28')
          || (c >= '\u0d2a' && c <= '\u0d39')
          || (c >= '\u0d60' && c <= '\u0d61')
          || (c >= '\u0e01' && c <= '\u0e2e')
          || c == '\u0e30'
          || (c >= '\u0e32' && c <= '\u0e33')
          || (c >= '\u0e40' && c <= '\u0e45')
          || (c >= '\u0e81' && c <= '\u0e82')
          || c == '\u0e84'
          || (c >= '\u0e87' && c <= '\u0e88')
          || c == '\u0e8a'
          || c == '\u0e8d'
          || (c >= '\u0e94' && c <= '\u0e97')
          || (c >= '\u0e99' && c <= '\u0e9f')
          || (c >= '\u0ea1' && c <= '\u0ea3')
          || c == '\u0ea5'
          || c == '\u0ea7'
          || (c >= '\u0eaa' && c <= '\u0eab')
          || (c >= '\u0ead' && c <= '\u0eae')
          || c == '\u0eb0'
          || (c >= '\u0eb2' && c <= '\u0eb3')
          || c == '\u0ebd'
          || (c >= '\u0ec0' && c <= '\u0ec4')
          || (c >= '\u0f40' && c <= '\u0f47')
          || (c >= '\u0f49' && c <= '\u0f69')
          || (c >= '\u10a0' && c <= '\u10c5')
          || (c >= '\u10d0' && c <= '\u10f6')
          || c == '\u1100'
          || (c >= '\u1102' && c <= '\u1103')
          || (c >= '\u1105' && c <= '\u1107')
          || c == '\u1109'
          || (c >= '\u110b' && c <= '\u110c')
          || (c >= '\u110e' && c <= '\u1112')
          || c == '\u113c'
          || c == '\u113e'
          || c == '\u1140'
          || c == '\u114c'
          || c == '\u114e'
          || c == '\u1150'
          || (c >= '\u1154' && c <= '\u1155')
          || c == '\u1159'
          || (c >= '\u115f' && c <= '\u1161')
          || c == '\u1163'
          || c == '\u1165'
          || c == '\u1167'
          || c == '\u1169'
          || (c >= '\u116d' && c <= '\u116e')
          || (c >= '\u1172' && c <= '\u1173')
          || c == '\u1175'
          || c == '\u119e'
          || c == '\u11a8'
          || c == '\u11ab'
          || (c >= '\u11ae' && c <= '\u11af')
          || (c >= '\u11b7' && c <= '\u11b8')
          || c == '\u11ba'
          || (c >= '\u11bc' && c <= '\u11c2')
          || c == '\u11eb'
          || c == '\u11f0'
          || c == '\u11f9'
          || (c >= '\u1e00' && c <= '\u1e9b')
          || (c >= '\u1ea0' && c <= '\u1ef9')
          || (c >= '\u1f00' && c <= '\u1f15')
          || (c >= '\u1f18' && c <= '\u1f1d')
          || (c >= '\u1f20' && c <= '\u1f45')
          || (c >= '\u1f48' && c <= '\u1f4d')
          || (c >= '\u1f50' && c <= '\u1f57')
          || c == '\u1f59'
          || c == '\u1f5b'
          || c == '\u1f5d'
          || (c >= '\u1f5f' && c <= '\u1f7d')
          || (c >= '\u1f80' && c <= '\u1fb4')
          || (c >= '\u1fb6' && c <= '\u1fbc')
          || c == '\u1fbe'
          || (c >= '\u1fc2' && c <= '\u1fc4')
          || (c >= '\u1fc6' && c <= '\u1fcc')
          || (c >= '\u1fd0' && c <= '\u1fd3')
          || (c >= '\u1fd6' && c <= '\u1fdb')
          || (c >= '\u1fe0' && c <= '\u1fec')
          || (c >= '\u1ff2' && c <= '\u1ff4')
          || (c >= '\u1ff6' && c <= '\u1ffc')
          || c == '\u2126'
          || (c >= '\u212a' && c <= '\u212b')
          || c == '\u212e'
          || (c >= '\u2180' && c <= '\u2182')
          || (c >= '\u3041' && c <= '\u3094')
          || (c >= '\u30a1' && c <= '\u30fa')
          || (c >= '\u3105' && c <= '\u312c')
          || (c >= '\uac00' && c <= '\ud7a3'));
    }

    /** Is this a letter character?
     * @param c The character to test.
     * @return A true value if the character is a letter character.
     */
    public static bool isXmlLetter (char c) {
      // A letter is either a base character or an ideographic one. Name checks reach the larger
      // base-character table first, and only fall through to the short ideographic table when it
      // fails.
      return (isXmlBaseChar(c) || isXmlIdeographic(c));
    }

    /** Is this a legal XML public ID character?
     * @param c The character to test.
     * @return A true value if the character is a legal public ID character.
     */
    public static bool isXmlPubidChar (char c) {
      // Tab is absent here even though isXmlWhitespace accepts it: '\t' gives false here and true
      // there. The apostrophe is accepted and the double quote is not. An apostrophe-delimited
      // literal therefore still needs the caller to stop at its closing apostrophe, because this
      // test alone will not reject one.
      return (c == '\u0020' ||
        c == '\u000d' ||
        c == '\u000a' ||
        (c >= 'a' && c <= 'z') ||
        (c >= 'A' && c <= 'Z') ||
        (c >= '0' && c <= '9') ||
        c == '-' ||
        c == '\'' ||
        c == '(' || c == ')' ||
        c == '+' || c == ',' ||
        c == '.' || c == '=' ||
        c == '/' || c == ':' ||
        c == '?' || c == ';' ||
        c == '!' || c == '*' ||
        c == '#' || c == '@' ||
        c == '$' || c == '_' || c == '%');
    }

    /** Is this an XML whitespace character?
     * @param c The character to test.
     * @return A true value if the character is whitespace.
     */
    public static bool isXmlWhitespace (char c) {
      return (c == '\u0020' || c == '\u0009' || c == '\u000d' || c == '\u000a');
    }

    /**
     * Is this a legal XML character?
     * @param c The character to test.
     * @return A true value if the character is a legal XML character.
     */
    public static bool isXmlChar (char c) {
      return (c == '\u0009'
          || c == '\r'
          || c == '\n' 
          || (c >= '\u0020' && c <= '\ud7ff') 
          || (c >= '\ue000' && c <= '\ufffd'));
    }

  }
}
