using Xunit;

namespace LANNOLIX.Pools
{
	// Distinct records are Equal: only a reference check tells them apart.
	public record Item;

	public class PoolTests
	{
		[Fact]
		public void CreateFillsPoolAndNegativeSizeGivesEmptyPool()
		{
			Assert.Equal(3, new Pool<Item>(3).Count);
			Assert.Equal(0, new Pool<Item>(-1).Count);
		}

		[Fact]
		public void ObtainTakesLastRecycledThenNewWhenEmpty()
		{
			var pool = new Pool<Item>();
			Item a = new(), b = new();
			pool.Recycle(a);
			pool.Recycle(b);
			// Last recycled comes out first.
			Assert.Same(b, pool.Obtain());
			Assert.Same(a, pool.Obtain());
			// Pool is empty now, so Obtain creates a new item.
			var created = pool.Obtain();
			Assert.NotNull(created);
			Assert.NotSame(a, created);
			Assert.Equal(0, pool.Count);
		}

		[Fact]
		public void RecycleSkipsSameReferenceOnly()
		{
			var pool = new Pool<Item>(2);
			var item = new Item();
			pool.Recycle(item);
			pool.Recycle(item);
			pool.Recycle(new Item());
			// Two pre-filled, item counted once, plus the distinct but Equal record: 2 + 1 + 1 =
			// 4.
			Assert.Equal(4, pool.Count);
		}
	}
}
