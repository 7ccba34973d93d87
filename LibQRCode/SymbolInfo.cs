/*
 * Maps a SymbolType to a fixed row of six integers and an 18-bit pattern, which the read-only
 * properties expose through ISymbolInfo. Construction and every assignment to SymbolType go
 * through Init. Init turns Auto into Type01 and replaces the attribute array with the row for that
 * type, so the six integer properties always describe the type last set. Version caches nothing:
 * each read runs its own switch on the stored type, turns the chosen integer into an 18-character
 * binary string and copies it into a new BitArray. Type01 to Type40 each have an attribute row,
 * but only Type07 to Type40 have a Version value.
 */
using System;
using System.Collections;

namespace LibQRCode {
    /// <summary>
    /// Abstract, so only derived classes can create it, through the two protected constructors
    /// below.
    /// </summary>
    abstract class SymbolInfo : ISymbolInfo {
        /// <summary>
        /// The parameterless form delegates with Auto, so a new instance with no argument ends up
        /// as Type01.
        /// </summary>
        protected SymbolInfo() : this(SymbolType.Auto) {
        }

        /// <summary>
        /// All construction funnels into Init, so symbolAttributes is filled before any property
        /// can be read.
        /// </summary>
        protected SymbolInfo(SymbolType _symbolType) {
            Init(_symbolType);
        }

        /// <summary>
        /// Shared by the constructors and the SymbolType setter, so changing the type later
        /// rebuilds the attribute row the same way as construction does.
        /// </summary>
        void Init(SymbolType _symbolType) {
            // Auto is resolved here and never stored, so symbolType and the SymbolType getter
            // never return Auto once Init has run.
            symbolType = _symbolType == SymbolType.Auto ? SymbolType.Type01 :
                                                           _symbolType;

            // The field is written before this switch, and the switch reads it back through the
            // property. If no case matches, the throw leaves symbolType already updated while
            // symbolAttributes keeps whatever it held before, which is null during construction.
            switch (this.SymbolType) {
                case SymbolType.Type01:
                    // Each row lists six values in the order the properties below read them, from
                    // index 0 (NumberPerEdge) to index 5 (ModBits). Example: Auto becomes Type01
                    // and this row is chosen, so NumberPerEdge returns 21, DataBytes returns 26
                    // and ModBits returns 0.
                    symbolAttributes = new int[] { 21, 202, 31, 208, 26, 0 };
                    break;
                case SymbolType.Type02:
                    symbolAttributes = new int[] { 25, 235, 31, 359, 44, 7 };
                    break;
                case SymbolType.Type03:
                    symbolAttributes = new int[] { 29, 243, 31, 567, 70, 7 };
                    break;
                case SymbolType.Type04:
                    symbolAttributes = new int[] { 33, 251, 31, 807, 100, 7 };
                    break;
                case SymbolType.Type05:
                    symbolAttributes = new int[] { 37, 259, 31, 1079, 134, 7 };
                    break;
                case SymbolType.Type06:
                    symbolAttributes = new int[] { 41, 267, 31, 1383, 172, 7 };
                    break;
                case SymbolType.Type07:
                    // Index 0 grows by exactly 4 from one type to the next, from 21 for Type01 to
                    // 177 for Type40. The other columns follow no single step, so each row must be
                    // kept as written.
                    symbolAttributes = new int[] { 45, 390, 67, 1568, 196, 0 };
                    break;
                case SymbolType.Type08:
                    symbolAttributes = new int[] { 49, 398, 67, 1936, 242, 0 };
                    break;
                case SymbolType.Type09:
                    symbolAttributes = new int[] { 53, 406, 67, 2336, 292, 0 };
                    break;
                case SymbolType.Type10:
                    symbolAttributes = new int[] { 57, 414, 67, 2768, 346, 0 };
                    break;
                case SymbolType.Type11:
                    symbolAttributes = new int[] { 61, 422, 67, 3232, 404, 0 };
                    break;
                case SymbolType.Type12:
                    symbolAttributes = new int[] { 65, 430, 67, 3728, 466, 0 };
                    break;
                case SymbolType.Type13:
                    symbolAttributes = new int[] { 69, 438, 67, 4256, 532, 0 };
                    break;
                case SymbolType.Type14:
                    symbolAttributes = new int[] { 73, 611, 67, 4651, 581, 3 };
                    break;
                case SymbolType.Type15:
                    symbolAttributes = new int[] { 77, 619, 67, 5243, 655, 3 };
                    break;
                case SymbolType.Type16:
                    symbolAttributes = new int[] { 81, 627, 67, 5867, 733, 3 };
                    break;
                case SymbolType.Type17:
                    symbolAttributes = new int[] { 85, 635, 67, 6523, 815, 3 };
                    break;
                case SymbolType.Type18:
                    symbolAttributes = new int[] { 89, 643, 67, 7211, 901, 3 };
                    break;
                case SymbolType.Type19:
                    symbolAttributes = new int[] { 93, 651, 67, 7931, 991, 3 };
                    break;
                case SymbolType.Type20:
                    symbolAttributes = new int[] { 97, 659, 67, 8683, 1085, 3 };
                    break;
                case SymbolType.Type21:
                    symbolAttributes = new int[] { 101, 882, 67, 9252, 1156, 4 };
                    break;
                case SymbolType.Type22:
                    symbolAttributes = new int[] { 105, 890, 67, 10068, 1258, 4 };
                    break;
                case SymbolType.Type23:
                    symbolAttributes = new int[] { 109, 898, 67, 10916, 1364, 4 };
                    break;
                case SymbolType.Type24:
                    symbolAttributes = new int[] { 113, 906, 67, 11796, 1474, 4 };
                    break;
                case SymbolType.Type25:
                    symbolAttributes = new int[] { 117, 914, 67, 12708, 1588, 4 };
                    break;
                case SymbolType.Type26:
                    symbolAttributes = new int[] { 121, 922, 67, 13652, 1706, 4 };
                    break;
                case SymbolType.Type27:
                    symbolAttributes = new int[] { 125, 930, 67, 14628, 1828, 4 };
                    break;
                case SymbolType.Type28:
                    symbolAttributes = new int[] { 129, 1203, 67, 15371, 1921, 3 };
                    break;
                case SymbolType.Type29:
                    symbolAttributes = new int[] { 133, 1211, 67, 16411, 2051, 3 };
                    break;
                case SymbolType.Type30:
                    symbolAttributes = new int[] { 137, 1219, 67, 17483, 2185, 3 };
                    break;
                case SymbolType.Type31:
                    symbolAttributes = new int[] { 141, 1227, 67, 18587, 2323, 3 };
                    break;
                case SymbolType.Type32:
                    symbolAttributes = new int[] { 145, 1235, 67, 19723, 2465, 3 };
                    break;
                case SymbolType.Type33:
                    symbolAttributes = new int[] { 149, 1243, 67, 20891, 2611, 3 };
                    break;
                case SymbolType.Type34:
                    symbolAttributes = new int[] { 153, 1251, 67, 22091, 2761, 3 };
                    break;
                case SymbolType.Type35:
                    symbolAttributes = new int[] { 157, 1574, 67, 23008, 2876, 0 };
                    break;
                case SymbolType.Type36:
                    symbolAttributes = new int[] { 161, 1582, 67, 24272, 3034, 0 };
                    break;
                case SymbolType.Type37:
                    symbolAttributes = new int[] { 165, 1590, 67, 25568, 3196, 0 };
                    break;
                case SymbolType.Type38:
                    symbolAttributes = new int[] { 169, 1598, 67, 26896, 3362, 0 };
                    break;
                case SymbolType.Type39:
                    symbolAttributes = new int[] { 173, 1606, 67, 28256, 3532, 0 };
                    break;
                case SymbolType.Type40:
                    symbolAttributes = new int[] { 177, 1614, 67, 29648, 3706, 0 };
                    break;
                // Reached only for a SymbolType value with no case above, for example an integer
                // cast to the enum. Auto cannot get here because it was replaced on the first line
                // of Init.
                default:
                    throw new Exception("対応するシンボル情報がありません");
            }
        }

        /// <summary>
        /// Holds the resolved type and is read by both the SymbolType getter and Version.
        /// </summary>
        SymbolType symbolType;

        public SymbolType SymbolType {
            get { return symbolType; }
            // Assigning does not just store the value. It reruns Init, so it allocates a new
            // attribute row, and it throws for an unsupported value.
            set { Init(value); }
        }

        /// <summary>
        /// Replaced with a fresh array on every Init call. It is never modified in place, so the
        /// six getters index it directly and read the row of the current type.
        /// </summary>
        int[] symbolAttributes;

        /// <summary>
        /// Reads index 0 of the current row.
        /// </summary>
        public int NumberPerEdge {
            get { return symbolAttributes[0]; }
        }

        /// <summary>
        /// Reads index 1 of the current row.
        /// </summary>
        public int NumberOfFuctionPatternModules {
            get { return symbolAttributes[1]; }
        }

        /// <summary>
        /// Reads index 2 of the current row.
        /// </summary>
        public int NumberOfDataPatternModules {
            get { return symbolAttributes[2]; }
        }

        /// <summary>
        /// Reads index 3 of the current row.
        /// </summary>
        public int NumberOfDataModules {
            get { return symbolAttributes[3]; }
        }

        /// <summary>
        /// Reads index 4 of the current row.
        /// </summary>
        public int DataBytes {
            get { return symbolAttributes[4]; }
        }

        /// <summary>
        /// Reads index 5, the last element of the row. Across the table this value is only ever 0,
        /// 3, 4 or 7.
        /// </summary>
        public int ModBits {
            get { return symbolAttributes[5]; }
        }

        /// <summary>
        /// Rebuilds its result on every read from symbolType alone and does not use
        /// symbolAttributes.
        /// </summary>
        public BitArray Version {
            get {
                // Stays null unless one of the cases below assigns it.
                string str = null;

                // バージョン情報を取得
                switch (symbolType) {
                    case SymbolType.Type07:
                        // Convert.ToString with base 2 gives the binary digits without leading
                        // zeros, and PadLeft fills them out to 18 characters. For example, a value
                        // of 5 would give "101" and then "000000000000000101". Every value in this
                        // switch is below 262144, the first number that needs 19 binary digits, so
                        // none is longer than 18 characters.
                        str = Convert.ToString(31892, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type08:
                        str = Convert.ToString(34236, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type09:
                        str = Convert.ToString(39577, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type10:
                        str = Convert.ToString(42195, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type11:
                        str = Convert.ToString(48118, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type12:
                        str = Convert.ToString(51042, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type13:
                        str = Convert.ToString(55367, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type14:
                        str = Convert.ToString(58893, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type15:
                        str = Convert.ToString(63784, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type16:
                        str = Convert.ToString(68472, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type17:
                        str = Convert.ToString(70749, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type18:
                        str = Convert.ToString(76311, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type19:
                        str = Convert.ToString(79154, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type20:
                        str = Convert.ToString(84390, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type21:
                        str = Convert.ToString(87683, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type22:
                        str = Convert.ToString(92361, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type23:
                        str = Convert.ToString(96236, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type24:
                        str = Convert.ToString(102084, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type25:
                        str = Convert.ToString(102881, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type26:
                        str = Convert.ToString(110507, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type27:
                        str = Convert.ToString(110734, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type28:
                        str = Convert.ToString(117786, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type29:
                        str = Convert.ToString(119615, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type30:
                        str = Convert.ToString(126325, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type31:
                        str = Convert.ToString(127568, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type32:
                        str = Convert.ToString(133589, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type33:
                        str = Convert.ToString(136944, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type34:
                        str = Convert.ToString(141498, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type35:
                        str = Convert.ToString(145311, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type36:
                        str = Convert.ToString(150283, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type37:
                        str = Convert.ToString(152622, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type38:
                        str = Convert.ToString(158308, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type39:
                        str = Convert.ToString(161089, 2).PadLeft(18, '0');
                        break;
                    case SymbolType.Type40:
                        str = Convert.ToString(167017, 2).PadLeft(18, '0');
                        break;
                    // Type01 to Type06 have no case and leave str null, as does any other value
                    // that reaches this point.
                    default:
                        str = null;
                        break;
                }

                // 用意
                BitArray ba = new BitArray(18);

                // 1 → true
                // 0 → false
                for (int i = 0; i < ba.Length; i++) {
                    // The string is read left to right, so bit 0 of the BitArray is the most
                    // significant binary digit and bit 17 the least. Any character other than '0'
                    // counts as set, though Convert only produces '0' and '1'.
                    ba[i] = str[i] == '0' ? false : true;
                }

                // A new BitArray is built on each read, so a caller that changes the returned bits
                // does not affect later reads.
                return ba;
            }
        }
    }
}
