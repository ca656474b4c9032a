using System.Collections.Generic;

namespace PELVODEX
{
	/// <summary>
	/// 1つのキーに複数の値を持つ辞書。初期化子は { key, new V[] { ... } } と { key, value } の両方を受け付ける。
	/// Every entry gets a list of its own, so a change to one entry never shows in another dictionary.
	/// </summary>
	internal class MultiDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
	{
		internal void Add(TKey key, IEnumerable<TValue> values)
		{
			base.Add(key, new List<TValue>(values));
		}

		internal void Add(TKey key, TValue value)
		{
			base.Add(key, new List<TValue> { value });
		}
	}
}
