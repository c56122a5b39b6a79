using UnityEngine;

namespace CustomCode {
	/// <summary>
	/// This has the same signature as FenriVo.EmptyEventHandler, but the two are distinct,
	/// non-interchangeable types.
	/// </summary>
	public delegate void EmptyEventHandler();
}
