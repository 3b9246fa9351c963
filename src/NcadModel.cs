using System;

namespace NewCAD.Platform
{
	/// <summary>
	/// Holds the one native model behind an NCAD: the engine creates it with the holder and
	/// deletes it on Dispose. op_FunctionCall() hands out the same native pointer every time.
	/// </summary>
	public class NcadModel : IDisposable
	{
		private readonly unsafe void* model = Module.CreateModel();

		public unsafe void* op_FunctionCall()
		{
			return model;
		}

		public unsafe void Dispose()
		{
			Module.DeleteModel(model);
		}
	}
}
