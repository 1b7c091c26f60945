/*
 * Static helpers for a Unity game: screen-to-plane projection, whole-second UTC time and
 * term-boundary arithmetic, walking a GameObject's children, random picks without repeats and
 * shuffling, a letter-rotating string transform, culture-aware number and ordinal formatting,
 * debug drawing, real-time waits, key/value text parsing and sprite fitting. Nearly all methods
 * are independent. SetNumberFormatLocale sets the culture that FormatNumber reads later.
 * ParseKeyValueFile drives ReadLine and StripComments through a shared offset.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using JsonFx.Json;

public class Utils
{
	public delegate void ChildHandler(GameObject child);

	/// <summary>
	/// Shared culture for FormatNumber. It starts as en-US and is replaced only by
	/// SetNumberFormatLocale.
	/// </summary>
	private static System.Globalization.CultureInfo currentCulture = new System.Globalization.CultureInfo("en-US");
	
	private static char[] m_defaultKeyValueDelimiters = new char[] { '=' };
	private static char[] m_defaultCommentDelimiter = new char[] { '#' };
	
	//------------------------------------------------------------
	// ScreenPositionToWorldPlane
	//   Convert a 2d screen position to 3d world position. Uses a 
	// a plane to define the depth (z) coordinate.
	//
	//   screenPosition       2d position on the screen
	//   pointOnPlane         3d position which locates the plane in space
	//   planeNormal          vector normal to the plane
	//   theCamera            camera for ray plane projection
	//------------------------------------------------------------	
	
	public static Vector3 ScreenPositionToWorldPlane(Vector2 screenPosition, Vector3 pointOnPlane, Vector3 planeNormal, Camera theCamera)
	{
		// Takes the point on the near clip plane under the screen position; the ray from the
		// camera position through it is then intersected with the plane.
		Vector3 farPoint = theCamera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, theCamera.nearClipPlane));
		Vector3 ray = (farPoint - theCamera.transform.position).normalized;

		// Ray-plane intersection distance t = dot(pointOnPlane - origin, normal) / dot(ray,
		// normal); the ray must not be parallel to the plane, or the denominator is zero.
		float parameter = Vector3.Dot(pointOnPlane - theCamera.transform.position, planeNormal) / Vector3.Dot(ray, planeNormal);
		Vector3 result = theCamera.transform.position + ray * parameter;
		
		return result;
	}
	
	public static long TimeSinceEpoch()
	{
		System.DateTime now = DateTime.Now.ToUniversalTime();
		// Subtracts a fixed tick offset and divides by TicksPerSecond (10,000,000), so the result
		// is in whole seconds, truncated.
		long result = ( now.Ticks - 621355968000000000) / TimeSpan.TicksPerSecond;
		
		return result;
	}
	
	/// <summary>
	/// Calls the handler on the root first, then on its children in depth-first pre-order; with
	/// recursive false only direct children are visited.
	/// </summary>
	public static void IterateChildren(GameObject gameObject, ChildHandler childHandler, bool recursive)
	{
		childHandler(gameObject);
		
		DoIterate(gameObject, childHandler, recursive);
	}
	
	private static void DoIterate(GameObject gameObject, ChildHandler childHandler, bool recursive)
	{
		
		foreach (Transform child in gameObject.transform)
		{
			childHandler(child.gameObject);
			if (recursive == true)
			{
				DoIterate(child.gameObject, childHandler, true);
			}
		}
	}
	
	/// <summary>
	/// Values come from the half-open range [min, max): min=3, max=7 fills 3,4,5,6, shuffles them
	/// and returns the first valueCount; max equal to min gives an empty list, and a count above
	/// the range size returns the whole range.
	/// </summary>
	public static List<int> RandomNonRepeatingValues(int min, int max, int valueCount)
	{
		int valueRange = max - min;
		int[] allValues = new int[valueRange];
		
		for (int i=0; i<valueRange; ++i)
		{
			allValues[i] = i + min;
		}
		
		// shuffle the values
		ShuffleArray(allValues);
		
		List<int> result = new List<int>();
		
		// get the number asked for
		for (int i=0; i<valueCount && i<allValues.Length; ++i)
		{
			result.Add(allValues[i]);
		}
		
		return result;
	}
	
	/// <summary>
	/// Shuffles in place, back to front; UnityEngine.Random.Range with ints excludes its upper
	/// bound, so j falls in [0, i] and an element may stay where it is.
	/// </summary>
	public static void ShuffleArray<T>(T[] array)
	{
		for (int i=array.Length-1; i>=0; --i)
		{
			int j = UnityEngine.Random.Range(0, i+1);
			T tempValue = array[i];
			array[i] = array[j];
			array[j] = tempValue;
		}
	}

	/// <summary>
	/// Despite the name, this shifts each ASCII letter 13 places within its own case ('a' to 'n',
	/// 'N' to 'A') and copies other characters unchanged, so applying it twice restores the input.
	/// </summary>
	public static string UTF8Encode(string value)
	{
		char[] charArray = new char[value.Length];
		
		for (int index=0; index<value.Length; ++index)
		{
			int charValue = value[index];
			
			if (charValue >= 97 && charValue <= 122)
			{
				if (charValue > 109)
				{
					charValue -= 13;
				}
				else
				{
					charValue += 13;
				}
			}
			else if (charValue >=65 && charValue <= 90)
			{
				if (charValue > 77)
				{
					charValue -= 13;
				}
				else
				{
					charValue += 13;
				}
			}
			
			charArray[index] = (char)charValue;
		}
		
		return new string(charArray);
	}

	/// <summary>
	/// Only the six listed language codes map to a culture; any other value, including null, falls
	/// back to en-US.
	/// </summary>
	public static void SetNumberFormatLocale(string language)
	{
		string result = "en-US";

		// NOTE: all downloadable languages have to be accounted for here, otherwise English will be used
		if (language == "de")
		{
			result = "de-DE";
		}
		else if (language == "fr")
		{
			result = "fr-FR";
		}
		else if (language == "es")
		{
			result = "es-ES";
		}
		else if (language == "ru")
		{
			result = "ru-RU";
		}
		else if (language == "ko")
		{
			result = "ko-KR";
		}
		else if (language == "ja")
		{
			result = "ja-JP";
		}

		currentCulture = new System.Globalization.CultureInfo(result);
	}
	
	public static string FormatNumber(long value)
	{
		string result;
		
		// The "#,#" format renders zero as an empty string, so zero is handled separately.
		if (value == 0)
		{
			result = "0";
		}
		else
		{
			// Groups thousands with the current culture: 1234567 gives "1,234,567" in en-US and
			// "1.234.567" in de-DE.
			result = value.ToString("#,#", currentCulture);
		}
		
		return result;
	}
	
	public static string AddOrdinal(int num)
	{
		string result = null;
		
		if (num <= 0)
		{
			result = num.ToString();
		}
		else
		{
			bool found = false;
			
			// Endings in 11, 12 or 13 take "th" whatever the last digit is: 112 gives "112th" but
			// 101 gives "101st". Zero and negative numbers get no suffix.
			switch (num % 100)
			{
			case 11:
			case 12:
			case 13:
				result = num + "th";
				found = true;
				break;
			}
			
			if (found == false)
			{
				switch (num % 10)
				{
				case 1:
					result = num + "st";
					break;
				case 2:
					result = num + "nd";
					break;
				case 3:
					result = num + "rd";
					break;
				default:
					result = num + "th";
					break;
				}
			}
		}
		
		return result;
	}

	public static string StripSplitMarkers(string markedString)
	{
		string result = markedString;

		result = result.Replace("¶", string.Empty);
		result = result.Replace("§", string.Empty);

		return result;
	}

	public static void DebugDrawPlane(Vector3 position, Vector3 normal)
	{
		// find two vectors on plane that are unique
		Vector3 firstVector;
		
		// The cross product with forward is zero when the normal points forward, so up is used in
		// that case. The in-plane vector is scaled to the normal's length to set the drawn size.
		if (normal.normalized != Vector3.forward)
		{
			firstVector = Vector3.Cross(normal, Vector3.forward).normalized * normal.magnitude;
		}
		else
		{
			firstVector = Vector3.Cross(normal, Vector3.up).normalized * normal.magnitude;
		}
		
		// get some points on the projected plane to display
		Vector3 point1 = position + firstVector;
		Vector3 point2 = position - firstVector;
		// Rotating the first in-plane vector 90 degrees about the normal gives a second,
		// perpendicular in-plane axis.
		Quaternion quaternion = Quaternion.AngleAxis(90, normal);
		
		firstVector = quaternion * firstVector;
		
		Vector3 point3 = position + firstVector;
		Vector3 point4 = position - firstVector;
		
		// draw the plane
		Debug.DrawLine(point1, point2, Color.green);
		Debug.DrawLine(point3, point4, Color.green);
		Debug.DrawLine(point1, point3, Color.green);
		Debug.DrawLine(point3, point2, Color.green);
		Debug.DrawLine(point2, point4, Color.green);
		Debug.DrawLine(point4, point1, Color.green);
		
		Debug.DrawRay(position, normal, Color.red);
	}

	public static float DurationFromDistance(Vector3 lastPosition, Vector3 currentPosition, float movementSpeed)
	{
		Vector3 travel = currentPosition - lastPosition;
		
		float distance = travel.magnitude;
		// For example, a distance of 10 at speed 5 gives 2. Speed 0 yields infinity by float
		// division, or NaN when the distance is also 0.
		float duration = distance / movementSpeed;
		
		return duration;
	}
	
	// will wait for the specified amount of time, but independent of scale
	public static IEnumerator WaitForSecondsRealTime(float seconds)
	{
		// Uses realtimeSinceStartup, so Time.timeScale has no effect. The wait yields once per
		// frame and returns at once when seconds is zero or less.
		float start = Time.realtimeSinceStartup;
		
		while(Time.realtimeSinceStartup < start + seconds)
		{
			yield return null;
		}
	}
	
	public static long ComputeCurrentTermStart(long firstTermStart, long termLength)
	{
		long timeWasted = TimeSinceEpoch() - firstTermStart;
		// Integer division counts the whole terms elapsed: first=1000, length=300 and now=2000
		// give 1000/300=3, so the term starts at 1900. termLength must not be zero.
		long numTimesWrapped = timeWasted / termLength;
		
		long result = termLength * numTimesWrapped + firstTermStart;
		
		return result;
	}

	/// <summary>
	/// Writes into the caller's dictionary, so a repeated key overwrites the earlier value. Each
	/// line loses its comment and splits at the first delimiter only. Lines without a delimiter are
	/// skipped. Keys are trimmed, but values are not.
	/// </summary>
	public static void ParseKeyValueFile(string file, Dictionary<string, string> database, char[] keyValueDelimiters = null, char[] commentDelimiter = null)
	{
		if (keyValueDelimiters == null)
		{
			keyValueDelimiters = m_defaultKeyValueDelimiters;
		}
		
		if (commentDelimiter == null)
		{
			commentDelimiter = m_defaultCommentDelimiter;
		}
		
		string currentLine = null;
		int currentOffset = 0;
		
		// ReadLine returns null past the end; StripComments passes null through, and the loop
		// stops on it.
		do
		{
			currentLine = ReadLine(file, ref currentOffset);
					
			currentLine = StripComments(currentLine, commentDelimiter);
						
			if (string.IsNullOrEmpty(currentLine) == false)
			{
				string[] keyValue = currentLine.Split(keyValueDelimiters, 2);
				
				if (keyValue.Length > 1)
				{
					// Turns the two-character sequence backslash-n into a real newline, so one
					// line can hold multi-line text: "a = x\ny" stores " x", newline, "y".
					string valueString = keyValue[1].Replace(@"\n", "\n");
					database[keyValue[0].Trim()] = valueString;
				}
			}
			
		} while(currentLine != null);
	}
	
	/// <summary>
	/// Returns the text up to the next '\n' without it and moves offset past that newline. A blank
	/// line gives "", and null comes only once offset reaches the end, so "a\n" yields "a" and then
	/// null.
	/// </summary>
	private static string ReadLine(string file, ref int offset)
	{
		string result = null;
		
		if (offset < file.Length)
		{
			int lineStart = offset;
			
			while (offset < file.Length && file[offset] != '\n')
			{
				offset++;
			}
			
			int length = offset - lineStart;
			result = file.Substring(lineStart, length);
			
			offset++;
		}
		
		return result;
	}
	
	private static string StripComments(string line, char[] commentDelimiter)
	{
		string result = line;
		
		if (string.IsNullOrEmpty(line) == false)
		{
			// Keeps only the text before the first comment character: "k=v # note" becomes "k=v ".
			string[] lineProperties = line.Split(commentDelimiter, 2);
			result = lineProperties[0];
		}
		
		return result;
	}

	// shrinks a sprite, if necessary, to fit within some max dimensions
	// NOTE: This currently only supports scaling the size down, if the sprite is smaller than the maxItem dimensions it won't get enlarged
	public static void FitSprite(UISprite sprite, float maxItemWidth, float maxItemHeight)
	{
		// The sprite is reset to its native pixel size first, so the fit always starts from the
		// source dimensions.
		sprite.MakePixelPerfect();

		// only shrink if necessary
		if (sprite.width > maxItemWidth || sprite.height > maxItemHeight)
		{
			// figure out the multiplier
			float ratio1 = maxItemHeight / sprite.height;
			float ratio2 = maxItemWidth / sprite.width;

			// The smaller ratio keeps the aspect ratio: 200x100 into 100x100 gives ratios 1.0 and
			// 0.5, so the result is 100x50. The int casts truncate.
			float scalingFactor = Mathf.Min(ratio1, ratio2);
			
			// resize the item
			sprite.width = (int)(sprite.width * scalingFactor);
			sprite.height = (int)(sprite.height * scalingFactor);
		}
	}
}
