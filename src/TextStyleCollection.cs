/*
 * Stores TextStyle objects in CollectionBase's inner List, with each method casting the result or
 * forwarding the call to it.
 */
using System;
using System.Collections;

// 文字スタイルのコレクション
[System.Reflection.DefaultMember("Item")]
internal sealed class TextStyleCollection : System.Collections.CollectionBase
{
	#region コンストラクタ

	public TextStyleCollection()
	{
	}

	#endregion

	#region プロパティ

	// スタイル情報を取り出します。
	public TextStyle GetItem(int index)
	{
        // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        return (TextStyle)List[index];
    }

    // 新しいスタイル情報をリストに追加します。
    public TextStyle Add(TextStyle value)
    {
        List.Add(value);
        return value;
    }

	// 新しいスタイル情報をリストに追加します。
    public void AddRange(TextStyle[] value)
    {
        // A null array throws before anything is added. Elements are then added one at a time, so
        // a failure partway leaves the earlier ones in the list.
        if (value == null) throw new ArgumentNullException(StringResolver.ResolveString(-925005286));

        foreach (TextStyle style in value)
        {
            Add(style);
        }
    }

	// 条件に一致したスタイル情報をリストから削除します。
    public void Remove(TextStyle value)
    {
        List.Remove(value);
    }

	// 条件に一致した最初のスタイル情報の位置を返します。
    public int IndexOf(TextStyle value)
    {
        return List.IndexOf(value);
    }

	// 指定した位置にスタイル情報をリストに挿入します。
    public void Insert(int index, TextStyle value)
    {
        List.Insert(index, value);
    }

	// 条件に一致したスタイル情報がリストに存在するかどうかを返します。
    public bool Contains(TextStyle value)
    {
        return List.Contains(value);
    }

	#endregion
}
