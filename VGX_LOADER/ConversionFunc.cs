/*
 * Static helpers that turn strings into value types and drawing structs. Every conversion swallows
 * exceptions and returns the default the caller supplied, so callers never see a parse error.
 * isParse and parse find the type's TryParse or Parse method by reflection on the runtime type of
 * a value of T, and the typed helpers wrap those two methods. toPoint, toSize and toColor read the
 * comma-separated text of the block diagram editor's save format. The toString overloads write
 * Point and Size in the same "X,Y" form, so the saved values read back.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// 値型変換関連の機能
    /// </summary>
    public static class ConversionFunc
    {
        #region メソッド

        /// <summary>
        /// 文字列の値型変換ができるか確認する
        /// </summary>
        /// <typeparam name="T">値型</typeparam>
        /// <param name="strValue">文字列</param>
        /// <returns>値型変換ができる場合はtrue、できない場合はfalse</returns>
        public static bool isParse<T>(string strValue)
        {
            bool bRet = false;

            try
            {
                // For a reference type T this is null, so GetType throws; the catch then leaves
                // the result false.
                T value = default(T);
                // Calls the static TryParse(string, out T) and keeps only its bool result; the
                // parsed value is written into the argument array and dropped. A type without such
                // a method throws, and the catch turns that into false.
                bRet = (bool)value.GetType().InvokeMember("TryParse",
                                                          System.Reflection.BindingFlags.InvokeMethod,
                                                          null, null,
                                                          new object[] { strValue, value });
            }
            catch
            {
            }

            return bRet;
        }

        /// <summary>
        /// 文字列を値型に変換する
        /// </summary>
        /// <typeparam name="T">値型</typeparam>
        /// <param name="strValue">文字列</param>
        /// <param name="tDefault">デフォルト値</param>
        /// <returns>変換後の値型</returns>
        public static T parse<T>(string strValue, T tDefault)
        {
            // The method is looked up on tDefault's runtime type, so a null default for a
            // reference type throws inside the try and that null is returned.
            T tRet = tDefault;

            try
            {
                // Null or empty input skips Parse and returns the default. For example,
                // parse<int>("", 7) gives 7, and parse<int>("12x", 7) also gives 7 because Parse
                // throws and the catch keeps the default.
                if (string.IsNullOrEmpty(strValue) == false)
                {
                    tRet = (T)tRet.GetType().InvokeMember("Parse",
                                                            System.Reflection.BindingFlags.InvokeMethod,
                                                            null, null,
                                                            new object[] { strValue });
                }
            }
            catch
            {
            }

            return tRet;
        }

        /// <summary>
        /// 文字列をint値に変換する
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="nDefault">デフォルト値</param>
        /// <returns>変換後の値型</returns>
        public static int toInt(string strValue, int nDefault)
        {
            // int.Parse rejects a decimal point, so toInt("4.2", 0) returns 0, while toInt("42",
            // 0) returns 42.
            return parse<int>(strValue, nDefault);
        }

        /// <summary>
        /// 文字列がdouble値に変換可能か確認する
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <returns>変換処理が可能の場合はtrue</returns>
        public static bool isDouble(string strValue)
        {
            // Parses with the current culture's number format, as double.TryParse does by default.
            return ConversionFunc.isParse<double>(strValue);
        }

        /// <summary>
        /// 文字列をdouble値に変換する
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="dDefault">デフォルト値</param>
        /// <returns>変換後の値型</returns>
        public static double toDouble(string strValue, double dDefault)
        {
            return parse<double>(strValue, dDefault);
        }

        /// <summary>
        /// 文字列をbool値に変換する
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="bDefault">デフォルト値</param>
        /// <returns>変換後の値型</returns>
        public static bool toBool(string strValue, bool bDefault)
        {
            // bool.Parse accepts only "True" or "False", ignoring case, so "1" or "yes" returns
            // bDefault.
            return parse<bool>(strValue, bDefault); 
        }

        /// <summary>
        /// 文字列をPoint構造体に変換します
        /// ※ブロック図エディタの保存形式に依存した変換方式
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="ptDefault">デフォルト座標</param>
        /// <returns>座標</returns>
        /// <remarks>フォーマット : 分解能または表示領域X,分解能または表示領域Y</remarks>
        public static System.Drawing.Point toPoint(string strValue, System.Drawing.Point ptDefault)
        {
            System.Drawing.Point pt = ptDefault;
            try
            {
                // A null string throws here and the default is returned. "10,20" gives (10,20),
                // while "10" or "1,2,3" fails the length test and keeps the default.
                string[] sGeometory = strValue.Split(',');
                if (sGeometory.Length == 2)
                {
                    pt = new System.Drawing.Point(int.Parse(sGeometory[0]), int.Parse(sGeometory[1]));
                }
            }
            catch
            {}

            return pt;
        }

        /// <summary>
        /// 文字列をSize構造体に変換します
        /// ※ブロック図エディタの保存形式に依存した変換方式
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="oDefault">デフォルトサイズ</param>
        /// <returns>サイズ</returns>
        /// <remarks>フォーマット : 分解能または表示領域X,分解能または表示領域Y</remarks>
        public static System.Drawing.Size toSize(string strValue, System.Drawing.Size oDefault)
        {
            // Reuses toPoint by treating Width and Height as X and Y, so the format and the
            // fallbacks are the same.
            return new System.Drawing.Size(toPoint(strValue, new System.Drawing.Point(oDefault)));   
        }

        /// <summary>
        /// 文字列をColor構造体に変換します
        /// ※ブロック図エディタの保存形式に依存した変換方式
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="crDefault">デフォルト値</param>
        /// <returns>カラー</returns>
        /// <remarks>フォーマット : Green   カラー名
        ///                      : 0,255,0 R,G,B
        ///                      : 0,255,0,255 R,G,B,A
        /// </remarks>
        public static System.Drawing.Color toColor(string strValue, System.Drawing.Color crDefault)
        {
            System.Drawing.Color cr = crDefault;

            try
            {
                string[] sColorElements = strValue.Split(',');

                // The number of comma-separated parts picks the format; 2 parts, or 5 or more,
                // leave crDefault.
                switch(sColorElements.Length)
                {
                    case 1: // カラー名
                        // Color.FromName does not throw on an unknown name. It returns a color
                        // whose ARGB is 0, so only a known color replaces crDefault.
                        System.Drawing.Color crNamed = System.Drawing.Color.FromName(sColorElements[0]);
                        if (crNamed.IsKnownColor) cr = crNamed;
                        break;

                    case 3: // R,G,B
                        // FromArgb throws when a component is outside 0 to 255, so "0,256,0"
                        // returns crDefault.
                        cr = System.Drawing.Color.FromArgb(int.Parse(sColorElements[0]),
                                                           int.Parse(sColorElements[1]),
                                                           int.Parse(sColorElements[2])
                                                          );
                        break;

                    case 4: //  R,G,B,A
                        // Alpha is the last part of the text but the first argument here, so
                        // "0,255,0,128" gives A=128, R=0, G=255, B=0.
                        cr = System.Drawing.Color.FromArgb(int.Parse(sColorElements[3]),
                                                           int.Parse(sColorElements[0]),
                                                           int.Parse(sColorElements[1]),
                                                           int.Parse(sColorElements[2])
                                                          );
                        break;
                }
            }
            catch
            {
            }

            return cr;
        }

        /// <summary>
        /// Point構造体を文字列に変換します
        /// ※ブロック図エディタの保存形式に依存した変換方式
        /// </summary>
        /// <param name="ptValue">座標</param>
        /// <returns>文字列</returns>
        /// <remarks>フォーマット : 分解能または表示領域X,分解能または表示領域Y</remarks>
        public static string toString(System.Drawing.Point ptValue)
        {
            // Writes the two values with no spaces; for example, (3,-4) becomes "3,-4", which
            // toPoint reads back.
            return string.Format("{0},{1}", ptValue.X, ptValue.Y);
        }

        public static string toString(System.Drawing.Size oValue)
        {
            // Width and Height go out as X and Y, matching what toSize expects.
            return ConversionFunc.toString(new System.Drawing.Point(oValue));
        }
        #endregion
    }
}
