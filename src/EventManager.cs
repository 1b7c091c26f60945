/*
 * Static event hub: handlers subscribe to the public static events, and each RaiseOn method fires
 * its event, doing nothing when no handler is attached. Since the events are static, subscriptions
 * last across scenes until they are removed.
 */
using UnityEngine;
using System;

public static class EventManager 
{
	public delegate void FourButtonEventHandler(bool active);

	public static event FourButtonEventHandler OnFourButton;
	public static event Action OnClickDownArrow;
	public static event Action<int> OnCloseUIDialogBox;

	public static event Action OnCallBackSuccess;
	public static event Action OnChangeShouChongButton;
	public static event Action OnChangeTurorialState;
	public static event Action OnDestroy321;
	public static event Action<string> OnFaShuJu;

	public static void RaiseOnCallBackSuccess()
	{
		// Without the null check, raising an event that has no subscribers would throw a
		// NullReferenceException.
		if (OnCallBackSuccess != null)
			OnCallBackSuccess();
	}

	public static void RaiseOnChangeShouChongButton()
	{
		if (OnChangeShouChongButton != null)
			OnChangeShouChongButton();
	}

	public static void RaiseOnChangeTurorialState()
	{
		if (OnChangeTurorialState != null)
			OnChangeTurorialState();
	}

	public static void RaiseOnDestroy321()
	{
		if (OnDestroy321 != null)
			OnDestroy321();
	}

	public static void RaiseOnFaShuJu(string what)
	{
		if (OnFaShuJu != null)
			OnFaShuJu(what);
	}
}
