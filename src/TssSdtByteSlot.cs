/*
 * Keeps one byte XORed with a fresh factory key, stored at a rotating position in a factory-sized
 * array.
 */
using UnityEngine;

public class TssSdtByteSlot
{
	byte[] m_value = null;
	byte m_xor_key = 0;
	int m_index = 0;

	public TssSdtByteSlot()
	{
		m_value = new byte[TssSdtDataTypeFactory.GetValueArraySize()];
		m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % (m_value.Length); 
	}

	public static TssSdtByteSlot NewSlot(TssSdtByteSlot slot)
	{
		CollectSlot(slot);

		TssSdtByteSlot newSlot = new TssSdtByteSlot();

		return newSlot;
	}

	static void CollectSlot(TssSdtByteSlot slot)
	{
	}

	public void SetValue(byte v)
	{
		m_xor_key = TssSdtDataTypeFactory.GetByteXORKey();

		// Moves one position ahead, wrapping to 0 at the end; with length 4 and index 3, the write
		// goes to 0.
		int index = m_index + 1;

		if (index == m_value.Length)
		{
			index = 0;
		}

		byte tv = v;
		tv ^= m_xor_key;

		m_value[index] = tv;

		m_index = index;
	}

	public byte GetValue()
	{
		byte v = m_value[m_index];
		v ^= m_xor_key;
		return v;
	}
}
