/*
 * Defines a Unity component whose constructor and methods are all empty, adding no behaviour.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class About : MonoBehaviour
{
	public About ()
	{
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void Display ()
	{
	}

	public virtual void Main ()
	{
	}
}
