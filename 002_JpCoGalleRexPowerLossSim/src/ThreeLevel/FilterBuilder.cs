/*
 * Builds a filter expression string from a tree of FilterNode objects. A node with children is
 * rendered by recursively rendering each child, wrapping each non-empty result in parentheses and
 * joining the results with " AND " or " OR ", taken from the operator of the child that follows. A
 * node without children yields its own text. The builder owns a root node that callers fill with
 * children, and ToString renders it on demand, so the string reflects the tree at the moment of
 * the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// フィルタビルダークラスです。
    /// </summary>
    public sealed class FilterBuilder
    {
        private FilterNode _node;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FilterBuilder()
        {
            _node = new FilterNode();
        }

        /// <summary>
        /// フィルターノードを取得します。
        /// </summary>
        public FilterNode Node
        {
            get { return _node; }
        }

        /// <summary>
        /// 文字列形式で現在のオブジェクトを返します。
        /// </summary>
        public override string ToString()
        {
            return this.Build(this.Node);
        }

        /// <summary>
        /// 指定されたフィルターノードから、文字列形式のフィルター
        /// 式を構築します。
        /// </summary>
        /// <param name="node">フィルターノード</param>
        /// <returns>フィルター式</returns>
        private string Build(FilterNode node)
        {
            // Once a node has children, its own Text is ignored.
            if (0 < node.ChildNodes.Count)
            {
                var sb = new StringBuilder();
                for (var i = 0; i < node.ChildNodes.Count; i++)
                {
                    var childNode = node.ChildNodes[i];
                    var childText = this.Build(childNode);
                    // Empty children are skipped entirely, so they add neither parentheses nor a
                    // connector.
                    if (childText == string.Empty) { continue; }
                    // The operator is used only as a connector between parts, so the first emitted
                    // child's operator has no effect. Example: children "A" (And) and "B" (Or)
                    // give "(A) OR (B)"; a child that itself has children "X" and "Y" renders as
                    // "(X) AND (Y)" and is wrapped again as "((X) AND (Y))".
                    if ((0 < sb.Length))
                    {

                        switch (childNode.Operator)
                        {
                            case FilterNodeOperator.And:
                                sb.Append(" AND ");
                                break;

                            case FilterNodeOperator.Or:
                                sb.Append(" OR ");
                                break;

                            default:
                                break;
                        }
                    }
                    sb.AppendFormat("({0})", childText);
                }
                return sb.ToString();
            }
            // A leaf with null text counts as empty and is skipped by its parent.
            return node.Text ?? string.Empty;
        }
    }
/// <summary>
    /// フィルターノードのクラスです。
    /// </summary>
    public sealed class FilterNode
    {
        private FilterNodeOperator _operator;
        private string _text;
        /// <summary>
        /// Created in the constructor and exposed directly through ChildNodes, so callers add and
        /// remove children on this list.
        /// </summary>
        private List<FilterNode> _childNodes;

        /// <summary>
        /// <see cref="FilterNode"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FilterNode()
            : this(FilterNodeOperator.And, (string)null)
        {
        }

        /// <summary>
        /// 指定された連結演算子を使用して <see cref="FilterNode"/> クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="operator">連結演算子</param>
        public FilterNode(FilterNodeOperator @operator)
            : this(@operator, (string)null)
        {
        }

        /// <summary>
        /// 指定されたテキストを使用して
        /// <see cref="FilterNode"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="text">フィルターテキスト</param>
        public FilterNode(string text)
            : this(FilterNodeOperator.And, text)
        {
        }

        /// <summary>
        /// 指定されたフォーマットと引数を使用して
        /// <see cref="FilterNode"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="format">フィルターテキストのフォーマット</param>
        /// <param name="args">フォーマットに与えるオブジェクト</param>
        public FilterNode(string format, params object[] args)
            : this(FilterNodeOperator.And, string.Format(format, args))
        {
        }

        /// <summary>
        /// 指定された連結演算子、フォーマット、引数を使用して
        /// <see cref="FilterNode"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="operator">連結演算子</param>
        /// <param name="format">フィルターテキストのフォーマット</param>
        /// <param name="args">フォーマットに与えるオブジェクト</param>
        public FilterNode(FilterNodeOperator @operator, string format, params object[] args)
            : this(@operator, string.Format(format, args))
        {
        }

        /// <summary>
        /// 指定された連結演算子、テキストを使用して
        /// <see cref="FilterNode"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="operator">連結演算子</param>
        /// <param name="text">フィルタテキスト</param>
        public FilterNode(FilterNodeOperator @operator, string text)
        {
            // Every constructor funnels here; the defaults are the And operator and null text.
            _childNodes = new List<FilterNode>();
            this.Operator = @operator;
            this.Text = text;
        }

        /// <summary>
        /// 演算子を取得します。
        /// </summary>
        public FilterNodeOperator Operator
        {
            get { return _operator; }
            set
            {
                // Rejects values not defined in FilterNodeOperator, so Build's switch only sees
                // defined members.
                if (!Enum.IsDefined(typeof(FilterNodeOperator), value))
                {
                    throw new InvalidEnumArgumentException("Operator", (int)value, typeof(FilterNodeOperator));
                }
                _operator = value;
            }
        }

        /// <summary>
        /// フィルタテキストを取得します。
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// 子ノードの集合を取得します。
        /// </summary>
        public IList<FilterNode> ChildNodes
        {
            get { return _childNodes; }
        }
    }
}
