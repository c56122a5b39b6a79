/*
 * Declares a void delegate type that takes no arguments.
 */
using UnityEngine;

namespace FenriVo
{
	public delegate void EmptyEventHandler();
}
