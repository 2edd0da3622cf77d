/*
 * Keeps a stack of reusable T instances: Obtain pops the newest one or builds one when empty, and
 * Recycle pushes one back unless that reference is already stored.
 */
using System.Collections.Generic;

namespace LANNOLIX.Pools
{
	public class Pool<T> where T : class, new()
	{
		private readonly List<T> _pool;
		public int Count => _pool.Count;

		public Pool(int size = 0)
		{
			// A negative size gives an empty pool instead of a List capacity error.
			if (size >= 0)
			{
				_pool = new List<T>(size);
				for (var i = 0; i < size; i++) _pool.Add(new T());
			}
			else
			{
				_pool = new List<T>();
			}
		}

		public T Obtain()
		{
			T result;
			if (_pool.Count == 0)
			{
				result = new T();
			}
			else
			{
				result = _pool[_pool.Count - 1];
				_pool.RemoveAt(_pool.Count - 1);
			}

			return result;
		}

		public void Recycle(T value)
		{
			// Comparing references keeps one instance from being stored twice, which would let two
			// Obtain calls return it at once.
			for (var i = 0; i < _pool.Count; i++)
				if (_pool[i] == value)
					return;
			
			_pool.Add(value);
		}
	}
}
