/*
 * Declares delegate signatures only, with no bodies: two untyped shapes over IList and a byte
 * buffer, plus one array shape and one List shape for each of int, float, Vector2, Vector3,
 * Quaternion and Color. Only the array shapes take an int index beside the buffer, while the list
 * shapes take just the list and the bytes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The typed serializers that the adapters in DynamicArray.cs wrap, and the two forms they adapt to.
public delegate void ArrayWriteDelegate(IList array, byte[] bytes, int index);
public delegate void ListWriteDelegate(IList list, byte[] bytes);

public delegate void IntArraySerializer(int[] array, byte[] bytes, int index);
public delegate void FloatArraySerializer(float[] array, byte[] bytes, int index);
public delegate void Vector2ArraySerializer(Vector2[] array, byte[] bytes, int index);
public delegate void Vector3ArraySerializer(Vector3[] array, byte[] bytes, int index);
public delegate void QuaternionArraySerializer(Quaternion[] array, byte[] bytes, int index);
public delegate void ColorArraySerializer(Color[] array, byte[] bytes, int index);

public delegate void IntListSerializer(List<int> list, byte[] bytes);
public delegate void FloatListSerializer(List<float> list, byte[] bytes);
public delegate void Vector2ListSerializer(List<Vector2> list, byte[] bytes);
public delegate void Vector3ListSerializer(List<Vector3> list, byte[] bytes);
public delegate void QuaternionListSerializer(List<Quaternion> list, byte[] bytes);
public delegate void ColorListSerializer(List<Color> list, byte[] bytes);
