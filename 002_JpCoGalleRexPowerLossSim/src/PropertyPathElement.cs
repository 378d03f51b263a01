/*
 * Represents one named step of a PropertyPath with an optional index and computes its full path on
 * demand from the list it belongs to. The constructor validates name and index through the private
 * setters, so invalid input throws during construction. The path is not stored, so each read
 * reflects the list's contents at that moment.
 */
using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// プロパティ階層のパスの要素です。
    /// </summary>
    public sealed class PropertyPathElement
    {
        /// <summary>
        /// <see cref="PropertyPathElement"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="elements">要素の集合</param>
        /// <param name="propertyName">プロパティの名前</param>
        public PropertyPathElement(List<PropertyPathElement> elements, string propertyName)
            : this(elements, propertyName, -1)
        {
        }

        /// <summary>
        /// <see cref="PropertyPathElement"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="elements">要素の集合</param>
        /// <param name="propertyName">プロパティの名前</param>
        /// <param name="index">インデックス</param>
        public PropertyPathElement(List<PropertyPathElement> elements, string propertyName, int index)
        {
            // Path enumerates this list, so a null list is rejected at construction.
            if (elements == null)
            {
                throw new ArgumentNullException("elements");
            }

            this._elements = elements;
            this.PropertyName = propertyName;
            this.Index = index;
        }

        /// <summary>
        /// プロパティの名前を取得します。
        /// </summary>
        public string PropertyName
        {
            get { return this._propertyName; }
            private set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PropertyName");
                }
                if (value == string.Empty)
                {
                    throw new ArgumentException("空文字列です。", "PropertyName");
                }
                // "/" joins names in Path, so a name containing it could not be told apart from
                // two elements; "a/b" throws here.
                if (value.Contains(PathSeparator))
                {
                    throw new ArgumentException("パスの分割文字が含まれています。", "PropertyName");
                }

                this._propertyName = value;
            }
        }

        /// <summary>
        /// インデックスを取得します。
        /// </summary>
        public int Index
        {
            get { return this._index; }
            private set
            {
                // -1 is the only negative value allowed and means no index; -2 throws
                // ArgumentOutOfRangeException.
                if (value < 0 && value != -1)
                {
                    throw new ArgumentOutOfRangeException("Index", value, "0 未満の値です。");
                }

                this._index = value;
            }
        }

        /// <summary>
        /// パスを取得します。
        /// </summary>
        public string Path
        {
            get
            {
                // Walks the shared list from the start, appending each name until this element is
                // reached.
                string fullPath = string.Empty;
                foreach (PropertyPathElement element in this._elements)
                {
                    if (fullPath != string.Empty)
                    {
                        fullPath += PathSeparator;
                    }
                    fullPath += element.PropertyName;

                    // Comparison by reference: in the list A, X, X the second X yields "A/X/X" and
                    // the first "A/X".
                    if (element == this)
                    {
                        return fullPath;
                    }
                }

                // Reached when this element is not in the list, as during its own construction
                // before PropertyPath adds it.
                return string.Empty;
            }
        }

        /// <summary>
        /// Also checked in the PropertyName setter, so a name can never contain the separator.
        /// </summary>
        private static readonly string PathSeparator = "/";

        private List<PropertyPathElement> _elements;
        private string _propertyName;
        private int _index;
    }
}
