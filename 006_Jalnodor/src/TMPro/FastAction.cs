/*
 * Provides multicast callback lists for zero to three arguments, used in place of combined
 * delegates. Each class keeps its handlers in a linked list for call order and in a dictionary
 * from handler to list node, so Add and Remove need no scan of the list. The four classes differ
 * only in how many arguments Call passes on.
 */
using System;

namespace TMPro
{

	public class FastAction
	{
		/// <summary>
		/// Holds handlers in the order they were first added; Call walks it from front to back.
		/// </summary>
		private System.Collections.Generic.LinkedList<Action> delegates = new System.Collections.Generic.LinkedList<Action>();

		/// <summary>
		/// Maps each handler to its node, so Remove can unlink it directly and Add can detect
		/// duplicates.
		/// </summary>
		private System.Collections.Generic.Dictionary<Action, System.Collections.Generic.LinkedListNode<Action>> lookup = new System.Collections.Generic.Dictionary<Action, System.Collections.Generic.LinkedListNode<Action>>();

		public void Add(Action rhs)
		{
			// Delegates compare by target and method, so a new delegate for the same method on the
			// same object is ignored and the handler keeps its first position.
			if (this.lookup.ContainsKey(rhs))
			{
				return;
			}
			this.lookup[rhs] = this.delegates.AddLast(rhs);
		}

		public void Remove(Action rhs)
		{
			System.Collections.Generic.LinkedListNode<Action> node;
			// Removing a handler that was never added, or was already removed, does nothing.
			if (this.lookup.TryGetValue(rhs, out node))
			{
				this.lookup.Remove(rhs);
				this.delegates.Remove(node);
			}
		}

		public void Call()
		{
			for (System.Collections.Generic.LinkedListNode<Action> linkedListNode = this.delegates.First, next; linkedListNode != null; linkedListNode = next)
			{
				// The next node is read before invoking, so a handler that removes itself during
				// Call does not end the walk.
				next = linkedListNode.Next;
				// A handler that throws stops the walk, and the handlers after it do not run in
				// that call.
				linkedListNode.Value();
			}
		}
	}

	public class FastAction<A>
	{
		private System.Collections.Generic.LinkedList<Action<A>> delegates = new System.Collections.Generic.LinkedList<Action<A>>();

		private System.Collections.Generic.Dictionary<Action<A>, System.Collections.Generic.LinkedListNode<Action<A>>> lookup = new System.Collections.Generic.Dictionary<Action<A>, System.Collections.Generic.LinkedListNode<Action<A>>>();

		public void Add(Action<A> rhs)
		{
			if (this.lookup.ContainsKey(rhs))
			{
				return;
			}
			// Same duplicate rule as the version without arguments: a handler already present is
			// not added a second time.
			this.lookup[rhs] = this.delegates.AddLast(rhs);
		}

		public void Remove(Action<A> rhs)
		{
			System.Collections.Generic.LinkedListNode<Action<A>> node;
			if (this.lookup.TryGetValue(rhs, out node))
			{
				this.lookup.Remove(rhs);
				this.delegates.Remove(node);
			}
		}

		public void Call(A a)
		{
			for (System.Collections.Generic.LinkedListNode<Action<A>> linkedListNode = this.delegates.First, next; linkedListNode != null; linkedListNode = next)
			{
				next = linkedListNode.Next;
				// Every handler receives the same argument value, in list order.
				linkedListNode.Value(a);
			}
		}
	}

	public class FastAction<A, B>
	{
		private System.Collections.Generic.LinkedList<Action<A, B>> delegates = new System.Collections.Generic.LinkedList<Action<A, B>>();

		private System.Collections.Generic.Dictionary<Action<A, B>, System.Collections.Generic.LinkedListNode<Action<A, B>>> lookup = new System.Collections.Generic.Dictionary<Action<A, B>, System.Collections.Generic.LinkedListNode<Action<A, B>>>();

		public void Add(Action<A, B> rhs)
		{
			if (this.lookup.ContainsKey(rhs))
			{
				return;
			}
			this.lookup[rhs] = this.delegates.AddLast(rhs);
		}

		public void Remove(Action<A, B> rhs)
		{
			System.Collections.Generic.LinkedListNode<Action<A, B>> node;
			if (this.lookup.TryGetValue(rhs, out node))
			{
				this.lookup.Remove(rhs);
				this.delegates.Remove(node);
			}
		}

		public void Call(A a, B b)
		{
			for (System.Collections.Generic.LinkedListNode<Action<A, B>> linkedListNode = this.delegates.First, next; linkedListNode != null; linkedListNode = next)
			{
				next = linkedListNode.Next;
				linkedListNode.Value(a, b);
			}
		}
	}

	public class FastAction<A, B, C>
	{
		private System.Collections.Generic.LinkedList<Action<A, B, C>> delegates = new System.Collections.Generic.LinkedList<Action<A, B, C>>();

		private System.Collections.Generic.Dictionary<Action<A, B, C>, System.Collections.Generic.LinkedListNode<Action<A, B, C>>> lookup = new System.Collections.Generic.Dictionary<Action<A, B, C>, System.Collections.Generic.LinkedListNode<Action<A, B, C>>>();

		public void Add(Action<A, B, C> rhs)
		{
			if (this.lookup.ContainsKey(rhs))
			{
				return;
			}
			this.lookup[rhs] = this.delegates.AddLast(rhs);
		}

		public void Remove(Action<A, B, C> rhs)
		{
			System.Collections.Generic.LinkedListNode<Action<A, B, C>> node;
			if (this.lookup.TryGetValue(rhs, out node))
			{
				this.lookup.Remove(rhs);
				this.delegates.Remove(node);
			}
		}

		public void Call(A a, B b, C c)
		{
			for (System.Collections.Generic.LinkedListNode<Action<A, B, C>> linkedListNode = this.delegates.First, next; linkedListNode != null; linkedListNode = next)
			{
				next = linkedListNode.Next;
				linkedListNode.Value(a, b, c);
			}
		}
	}
}
