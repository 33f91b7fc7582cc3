using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CompilerGenerated
{
	/// <summary>
	/// Lets a routine typed for int[] be stored as an ArrayWriteDelegate that accepts any IList.
	/// The other array adapters below follow the same pattern.
	/// </summary>
	[Serializable]
	sealed class IntArrayAdapter 
		{
		
		protected IntArraySerializer WrappedIntArraySerializer;
		
				public IntArrayAdapter(IntArraySerializer from)
				{
			WrappedIntArraySerializer = from;
		}
		
				/// <summary>
				/// array must really be an int[], or the cast throws InvalidCastException before the
				/// serializer runs. A null list passes through as null. The bytes and index go on
				/// unchanged.
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedIntArraySerializer((int[]) array, bytes, index);
		}
		
		/// <summary>
		/// Each call builds a fresh adapter, which the returned delegate keeps alive as its target.
		/// </summary>
		public static ArrayWriteDelegate Adapt(IntArraySerializer from)
		{
			return new ArrayWriteDelegate(new IntArrayAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class FloatArrayAdapter 
		{
		
		protected FloatArraySerializer WrappedFloatArraySerializer;
		
				public FloatArrayAdapter(FloatArraySerializer from)
				{
			WrappedFloatArraySerializer = from;
		}
		
				/// <summary>
				/// Throws InvalidCastException unless array is a float[].
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedFloatArraySerializer((float[]) array, bytes, index);
		}
		
		public static ArrayWriteDelegate Adapt(FloatArraySerializer from)
		{
			return new ArrayWriteDelegate(new FloatArrayAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class Vector2ArrayAdapter 
		{
		
		protected Vector2ArraySerializer WrappedVector2ArraySerializer;
		
				public Vector2ArrayAdapter(Vector2ArraySerializer from)
				{
			WrappedVector2ArraySerializer = from;
		}
		
				/// <summary>
				/// Throws InvalidCastException unless array is a Vector2[].
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedVector2ArraySerializer((Vector2[]) array, bytes, index);
		}
		
		public static ArrayWriteDelegate Adapt(Vector2ArraySerializer from)
		{
			return new ArrayWriteDelegate(new Vector2ArrayAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class Vector3ArrayAdapter 
		{
		
		protected Vector3ArraySerializer WrappedVector3ArraySerializer;
		
				public Vector3ArrayAdapter(Vector3ArraySerializer from)
				{
			WrappedVector3ArraySerializer = from;
		}
		
				/// <summary>
				/// Throws InvalidCastException unless array is a Vector3[].
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedVector3ArraySerializer((Vector3[]) array, bytes, index);
		}
		
		public static ArrayWriteDelegate Adapt(Vector3ArraySerializer from)
		{
			return new ArrayWriteDelegate(new Vector3ArrayAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class QuaternionArrayAdapter 
		{
		
		protected QuaternionArraySerializer WrappedQuaternionArraySerializer;
		
				public QuaternionArrayAdapter(QuaternionArraySerializer from)
				{
			WrappedQuaternionArraySerializer = from;
		}
		
				/// <summary>
				/// Throws InvalidCastException unless array is a Quaternion[].
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedQuaternionArraySerializer((Quaternion[]) array, bytes, index);
		}
		
		public static ArrayWriteDelegate Adapt(QuaternionArraySerializer from)
		{
			return new ArrayWriteDelegate(new QuaternionArrayAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class ColorArrayAdapter 
		{
		
		protected ColorArraySerializer WrappedColorArraySerializer;
		
				public ColorArrayAdapter(ColorArraySerializer from)
				{
			WrappedColorArraySerializer = from;
		}
		
				/// <summary>
				/// Throws InvalidCastException unless array is a Color[].
				/// </summary>
				public void Invoke(IList array, byte[] bytes, int index)
				{
			WrappedColorArraySerializer((Color[]) array, bytes, index);
		}
		
		public static ArrayWriteDelegate Adapt(ColorArraySerializer from)
		{
			return new ArrayWriteDelegate(new ColorArrayAdapter(from).Invoke);
		}
	}

	/// <summary>
	/// List counterpart of the array adapters. ListWriteDelegate carries no index, so only the list
	/// and bytes are passed on.
	/// </summary>
	[Serializable]
	sealed class IntListAdapter 
		{
		
		protected IntListSerializer WrappedIntListSerializer;
		
				public IntListAdapter(IntListSerializer from)
				{
			WrappedIntListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;int&gt;. An int[] holding the same numbers fails the
				/// cast.
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedIntListSerializer((List<int>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(IntListSerializer from)
		{
			return new ListWriteDelegate(new IntListAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class FloatListAdapter 
		{
		
		protected FloatListSerializer WrappedFloatListSerializer;
		
				public FloatListAdapter(FloatListSerializer from)
				{
			WrappedFloatListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;float&gt;, not a float[].
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedFloatListSerializer((List<float>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(FloatListSerializer from)
		{
			return new ListWriteDelegate(new FloatListAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class Vector2ListAdapter 
		{
		
		protected Vector2ListSerializer WrappedVector2ListSerializer;
		
				public Vector2ListAdapter(Vector2ListSerializer from)
				{
			WrappedVector2ListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;Vector2&gt;, not a Vector2[].
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedVector2ListSerializer((List<Vector2>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(Vector2ListSerializer from)
		{
			return new ListWriteDelegate(new Vector2ListAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class Vector3ListAdapter 
		{
		
		protected Vector3ListSerializer WrappedVector3ListSerializer;
		
				public Vector3ListAdapter(Vector3ListSerializer from)
				{
			WrappedVector3ListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;Vector3&gt;, not a Vector3[].
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedVector3ListSerializer((List<Vector3>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(Vector3ListSerializer from)
		{
			return new ListWriteDelegate(new Vector3ListAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class QuaternionListAdapter 
		{
		
		protected QuaternionListSerializer WrappedQuaternionListSerializer;
		
				public QuaternionListAdapter(QuaternionListSerializer from)
				{
			WrappedQuaternionListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;Quaternion&gt;, not a Quaternion[].
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedQuaternionListSerializer((List<Quaternion>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(QuaternionListSerializer from)
		{
			return new ListWriteDelegate(new QuaternionListAdapter(from).Invoke);
		}
	}

	[Serializable]
	sealed class ColorListAdapter 
		{
		
		protected ColorListSerializer WrappedColorListSerializer;
		
				public ColorListAdapter(ColorListSerializer from)
				{
			WrappedColorListSerializer = from;
		}
		
				/// <summary>
				/// list must be a List&lt;Color&gt;, not a Color[].
				/// </summary>
				public void Invoke(IList list, byte[] bytes)
				{
			WrappedColorListSerializer((List<Color>) list, bytes);
		}
		
		public static ListWriteDelegate Adapt(ColorListSerializer from)
		{
			return new ListWriteDelegate(new ColorListAdapter(from).Invoke);
		}
	}
}
