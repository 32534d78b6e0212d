/*
 * Subclasses UnityEvent without adding members, so it behaves exactly as its base.
 */
using UnityEngine.Events;

public class CustomUnityEvent : UnityEvent {}
