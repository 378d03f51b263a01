/*
 * Holds an ordered list of property-name elements describing where a change happened, outermost
 * first and innermost last. Each element is handed a reference to this same list, so it can
 * compute its own slash-joined path from the elements before it. Elements can be added at either
 * end, and Value and the string indexer read those joined paths.
 */
using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// プロパティ階層のパスです。
    /// </summary>
    public sealed class PropertyPath
    {
        /// <summary>
        /// <see cref="PropertyPath"/>の新しいインスタンスを初期化します。
        /// </summary>
        public PropertyPath()
        {
            // This list is shared with every element created below, so their paths follow later
            // insertions.
            this._elements = new List<PropertyPathElement>();
        }

        /// <summary>
        /// 添字アクセスによる要素を取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>プロパティ階層パス要素</returns>
        public PropertyPathElement this[int index]
        {
            get { return this._elements[index]; }
        }

        /// <summary>
        /// パスによる添字アクセスによる要素を取得します。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>プロパティ階層パス要素</returns>
        public PropertyPathElement this[string path]
        {
            get
            {
                // A linear search over cumulative paths, not single names: with elements A then B,
                // "A/B" finds B, but "B" finds nothing and null is returned.
                foreach (PropertyPathElement element in this._elements)
                {
                    if (element.Path == path)
                    {
                        return element;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public string Value
        {
            get
            {
                if (this._elements.Count <= 0)
                {
                    return string.Empty;
                }

                // The last element's path is the whole path: after AppendLast("A"),
                // AppendLast("B") and AppendFirst("Root") this gives "Root/A/B"; indexes are not
                // part of it.
                return this._elements[this._elements.Count - 1].Path;
            }
        }

        /// <summary>
        /// 最初にパスの要素を追加します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        public void AppendFirst(string propertyName)
        {
            // -1 marks an element without an index.
            this.AppendFirst(propertyName, -1);
        }

        /// <summary>
        /// 最初にパスの要素を追加します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        /// <param name="propertyIndex">インデックス</param>
        public void AppendFirst(string propertyName, int propertyIndex)
        {
            // Inserting at the front changes the path of every existing element, since each path
            // is recomputed from the shared list on read.
            this._elements.Insert(0, new PropertyPathElement(this._elements, propertyName, propertyIndex));
        }

        /// <summary>
        /// 最後にパスの要素を追加します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        public void AppendLast(string propertyName)
        {
            this.AppendLast(propertyName, -1);
        }

        /// <summary>
        /// 最後にパスの要素を追加します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        /// <param name="propertyIndex">インデックス</param>
        public void AppendLast(string propertyName, int propertyIndex)
        {
            // The element is built with the list it is about to join and only becomes part of it
            // after this Add.
            this._elements.Add(new PropertyPathElement(this._elements, propertyName, propertyIndex));
        }

        private List<PropertyPathElement> _elements;
    }
}
