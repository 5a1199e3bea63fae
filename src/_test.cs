/*
 * Logs the greatest common divisor of four sample pairs, found with Euclid's remainder loop.
 */
using UnityEngine;

public class _test : MonoBehaviour
{
	void Start()
	{
		Debug.Log("960 e 640 = " + CalculateGreatestCommonDivisor(960, 640));
		Debug.Log("320 e 480 = " + CalculateGreatestCommonDivisor(320, 480));
		Debug.Log("2 e 3 = " + CalculateGreatestCommonDivisor(2, 3));
		Debug.Log("100 e 150 = " + CalculateGreatestCommonDivisor(100, 150));
	}

	private int CalculateGreatestCommonDivisor(int a, int b)
	{
		int m_a = a;
		int m_b = b;

		// For 960 and 640, the remainder is 320; then 640 % 320 is 0, so 320 is returned.
		while (m_a % m_b != 0)
		{
			int save = m_a % m_b;
			m_a = m_b;
			m_b = save;
		}

		return m_b;
	}
}
