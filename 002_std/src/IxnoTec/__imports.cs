/*
 * Wraps native objects in disposable managed classes, each holding one raw pointer to a fixed-size
 * block. The block is allocated with Module1.@new, filled by a single Module1 initializer call,
 * and freed in Dispose by a matching Module1 teardown call followed by Module1.delete. Wrappers
 * pass their internal pointers to each other. Robot accessors wrap the native pointers they get
 * back in new Trans, Joint or LinkLen objects, while Parser, IntJoint and IntLinear read the
 * pointers of the Robot, Joint and Trans arguments they are given. A wrapper built from a native
 * pointer allocates its own block, so it must be disposed separately from the source.
 */
namespace IxnoTec
{
	public class Trans : System.IDisposable
	{
		/// <summary>
		/// Points to the 208-byte native block, and is null after Dispose or when Module1.@new
		/// returned null. Size reads through it with no null check.
		/// </summary>
		internal unsafe CTrans* trans_;
		public unsafe Trans(double x, double y, double z, double o, double a, double t)
		{
			// If the initializer throws, constructed stays false and the finally frees the raw
			// block before the exception propagates. If @new returns null, no initializer runs and
			// trans_ ends up null.
			CTrans* memory = (CTrans*)Module1.@new(208u);
			bool constructed = false;
			CTrans* native;
			try
			{
				native = memory != null ? Module1.bpo(memory, x, y, z, o, a, t) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			trans_ = native;
		}

		public unsafe Trans(Trans tr)
		{
			CTrans* memory = (CTrans*)Module1.@new(208u);
			bool constructed = false;
			CTrans* native;
			try
			{
				// Passes tr's native pointer, which is null once tr has been disposed.
				native = memory != null ? Module1.bpo(memory, tr.trans_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			trans_ = native;
		}

		public unsafe Trans()
		{
			CTrans* memory = (CTrans*)Module1.@new(208u);
			bool constructed = false;
			CTrans* native;
			try
			{
				native = memory != null ? Module1.bpo(memory) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			trans_ = native;
		}

		/// <summary>
		/// Lets Robot accessors wrap a pointer they return. This object gets its own block, so the
		/// source pointer is neither taken over nor freed here.
		/// </summary>
		internal unsafe Trans(CTrans* tr)
		{
			CTrans* memory = (CTrans*)Module1.@new(208u);
			bool constructed = false;
			CTrans* native;
			try
			{
				native = memory != null ? Module1.bpo(memory, tr) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			trans_ = native;
		}

		/// <summary>
		/// Runs teardown before delete, then nulls the field so a repeated release does nothing.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			CTrans* native = trans_;
			if (native != null)
			{
				Module1.bpq(native);
				Module1.delete((void*)native);
			}
			trans_ = null;
		}

		public unsafe int Size()
		{
			CTrans* native = trans_;
			// Treats the first two 32-bit words as the start and end of a run of 8-byte entries.
			// For example, start 0x1000 and end 0x1030 differ by 48, and 48 >> 3 gives 6.
			return (*(int*)((nint)native + 4) - *(int*)native) >> 3;
		}

		public unsafe double this[uint idx]
		{
			get
			{
				return *Module1.dhi(trans_, idx);
			}
			set
			{
				*Module1.dhi(trans_, idx) = value;
				// Only indices 0 to 5 trigger the follow-up bpu call. Writing index 3 calls it,
				// while writing index 6 only stores the value.
				if (idx < 6u)
				{
					Module1.bpu(trans_, true);
				}
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe Trans op_Assign(Trans tr)
		{
			// Writes into this object's existing native block instead of replacing the pointer,
			// and returns this so assignments can be chained.
			Module1.bpp(trans_, tr.trans_);
			return this;
		}

		public static unsafe double distance(Trans a, Trans b)
		{
			return Module1.bqn(a.trans_, b.trans_);
		}

		public static unsafe double Difference(Trans a, Trans b, double r)
		{
			return Module1.bqm(a.trans_, b.trans_, r);
		}

		public static unsafe double Difference(Trans a, Trans b)
		{
			// Same as the three-argument overload with r fixed at 0.
			return Module1.bqm(a.trans_, b.trans_, 0);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both branches run the same teardown-then-delete sequence and null the field, so
			// calling Dispose twice is harmless.
			if (disposing)
			{
				CTrans* native = trans_;
				if (native != null)
				{
					Module1.bpq(native);
					Module1.delete((void*)native);
				}
				trans_ = null;
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public class Joint : System.IDisposable
	{
		/// <summary>
		/// Points to a 16-byte native block; the same null rules apply as for Trans.
		/// </summary>
		internal unsafe CJoint* joint_;
		public unsafe Joint(double j1, double j2, double j3, double j4, double j5, double j6)
		{
			CJoint* memory = (CJoint*)Module1.@new(16u);
			bool constructed = false;
			CJoint* native;
			try
			{
				native = memory != null ? Module1.bqa(memory, j1, j2, j3, j4, j5, j6) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			joint_ = native;
		}

		public unsafe Joint(Joint jt)
		{
			CJoint* memory = (CJoint*)Module1.@new(16u);
			bool constructed = false;
			CJoint* native;
			try
			{
				native = memory != null ? Module1.bqa(memory, jt.joint_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			joint_ = native;
		}

		public unsafe Joint()
		{
			CJoint* memory = (CJoint*)Module1.@new(16u);
			bool constructed = false;
			CJoint* native;
			try
			{
				native = memory != null ? Module1.bqa(memory) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			joint_ = native;
		}

		internal unsafe Joint(CJoint* jt)
		{
			CJoint* memory = (CJoint*)Module1.@new(16u);
			bool constructed = false;
			CJoint* native;
			try
			{
				native = memory != null ? Module1.bqa(memory, jt) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			joint_ = native;
		}

		private unsafe void ReleaseNative()
		{
			CJoint* native = joint_;
			if (native != null)
			{
				Module1.bqd(native);
				Module1.delete((void*)native);
			}
			joint_ = null;
		}

		public unsafe int Size()
		{
			CJoint* native = joint_;
			return (*(int*)((nint)native + 4) - *(int*)native) >> 3;
		}

		public static unsafe Joint operator *(Joint a, double d)
		{
			// The copy is built through the internal pointer constructor and bqh is applied only
			// to it, so a's block is not passed to bqh.
			Joint result = new Joint(a.joint_);
			Module1.bqh(result.joint_, d);
			return result;
		}

		public static unsafe Joint operator /(Joint a, double d)
		{
			// Works like operator *, applying bqi with d to a fresh copy.
			Joint result = new Joint(a.joint_);
			Module1.bqi(result.joint_, d);
			return result;
		}

		public unsafe double this[uint idx]
		{
			get
			{
				return *Module1.dhj(joint_, idx);
			}
			set
			{
				*Module1.dhj(joint_, idx) = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe Joint op_Assign(Joint jt)
		{
			Module1.bqb(joint_, jt.joint_);
			return this;
		}

		public static unsafe double Difference(Joint a, Joint b)
		{
			// Overload of the same Module1 routine that Trans.Difference uses, here taking two
			// joint blocks.
			return Module1.bqm(a.joint_, b.joint_);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CJoint* native = joint_;
				if (native != null)
				{
					Module1.bqd(native);
					Module1.delete((void*)native);
				}
				joint_ = null;
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public class LinkLen : System.IDisposable
	{
		internal unsafe CLinkLen* linklen_;
		public unsafe LinkLen(double l0, double l1, double l2, double l3, double l4, double l5, double tool_z)
		{
			// 56 bytes holds the seven 8-byte doubles that the properties below read at offsets 0
			// through 48.
			CLinkLen* memory = (CLinkLen*)Module1.@new(56u);
			bool constructed = false;
			CLinkLen* native;
			try
			{
				native = memory != null ? Module1.bqj(memory, l0, l1, l2, l3, l4, l5, tool_z) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			linklen_ = native;
		}

		public unsafe LinkLen(LinkLen ln)
		{
			CLinkLen* memory = (CLinkLen*)Module1.@new(56u);
			bool constructed = false;
			CLinkLen* native;
			try
			{
				native = memory != null ? Module1.bqj(memory, ln.linklen_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			linklen_ = native;
		}

		public unsafe LinkLen()
		{
			CLinkLen* memory = (CLinkLen*)Module1.@new(56u);
			bool constructed = false;
			CLinkLen* native;
			try
			{
				native = memory != null ? Module1.bqj(memory) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			linklen_ = native;
		}

		internal unsafe LinkLen(CLinkLen* ln)
		{
			CLinkLen* memory = (CLinkLen*)Module1.@new(56u);
			bool constructed = false;
			CLinkLen* native;
			try
			{
				native = memory != null ? Module1.bqj(memory, ln) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			linklen_ = native;
		}

		public int Size()
		{
			// Fixed at seven, matching Length0 to Length5 plus tool_z, with no native call.
			return 7;
		}

		public unsafe double Length0
		{
			get
			{
				// Each property reads or writes one double directly in the block at 8 times its
				// position, so Length3 sits at offset 24.
				return *(double*)linklen_;
			}
			set
			{
				*(double*)linklen_ = value;
			}
		}

		public unsafe double Length1
		{
			get
			{
				return *(double*)((nint)linklen_ + 8);
			}
			set
			{
				*(double*)((nint)linklen_ + 8) = value;
			}
		}

		public unsafe double Length2
		{
			get
			{
				return *(double*)((nint)linklen_ + 16);
			}
			set
			{
				*(double*)((nint)linklen_ + 16) = value;
			}
		}

		public unsafe double Length3
		{
			get
			{
				return *(double*)((nint)linklen_ + 24);
			}
			set
			{
				*(double*)((nint)linklen_ + 24) = value;
			}
		}

		public unsafe double Length4
		{
			get
			{
				return *(double*)((nint)linklen_ + 32);
			}
			set
			{
				*(double*)((nint)linklen_ + 32) = value;
			}
		}

		public unsafe double Length5
		{
			get
			{
				return *(double*)((nint)linklen_ + 40);
			}
			set
			{
				*(double*)((nint)linklen_ + 40) = value;
			}
		}

		public unsafe double tool_z
		{
			get
			{
				return *(double*)((nint)linklen_ + 48);
			}
			set
			{
				*(double*)((nint)linklen_ + 48) = value;
			}
		}

		private unsafe void ReleaseNative()
		{
			CLinkLen* native = linklen_;
			if (native != null)
			{
				Module1.bqk(native);
				Module1.delete((void*)native);
			}
			linklen_ = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CLinkLen* native = linklen_;
				if (native != null)
				{
					Module1.bqk(native);
					Module1.delete((void*)native);
				}
				linklen_ = null;
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public class Robot : System.IDisposable
	{
		/// <summary>
		/// Passed to every Module1 call below, and read directly by Parser and IntLinear when they
		/// are constructed.
		/// </summary>
		internal unsafe CRobot* handle;
		public const int Righty = 0;
		public const int Above = 0;
		public const int Dwrist = 0;
		/// <summary>
		/// Lefty, Below and Uwrist occupy separate bits (1, 2, 4), so they combine without
		/// collision; Lefty|Below|Uwrist is 7. Their zero-valued counterparts add no bit.
		/// </summary>
		public const int Lefty = 1;
		public const int Below = 2;
		public const int Uwrist = 4;
		/// <summary>
		/// Negative constants, kept apart from the non-negative flag values above.
		/// </summary>
		public const int OutOfLoUsrlim = -852;
		public const int OutOfHiUsrlim = -853;
		public const int OutOfRange = -857;

		private unsafe void ReleaseNative()
		{
			CRobot* native = handle;
			if (native != null)
			{
				Module1.brp(native);
				Module1.delete((void*)native);
			}
			handle = null;
		}

		public unsafe int Error
		{
			get
			{
				return Module1.brs(handle);
			}
		}

		public unsafe bool EnableThrow
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				Module1.brt(handle, value);
			}
		}

		public unsafe LinkLen RLink
		{
			get
			{
				// Each get allocates a new LinkLen with its own 56-byte block, so every returned
				// object needs its own Dispose.
				return new LinkLen(Module1.bru(handle, 0));
			}
			set
			{
				Module1.bru(handle, 0, value.linklen_);
			}
		}

		public unsafe Trans Tool
		{
			get
			{
				// Like RLink, each read creates a separately owned Trans that the caller must
				// dispose.
				return new Trans(Module1.brv(handle));
			}
			set
			{
				Module1.brv(handle, value.trans_);
			}
		}

		public unsafe Trans Base
		{
			get
			{
				return new Trans(Module1.brw(handle));
			}
			set
			{
				Module1.brw(handle, value.trans_);
			}
		}

		public unsafe Joint UpperLimit
		{
			// Write-only; the limits are handed to native code and cannot be read back through
			// this class.
			set
			{
				Module1.dhl(handle, value.joint_);
			}
		}

		public unsafe Joint LowerLimit
		{
			set
			{
				Module1.dhm(handle, value.joint_);
			}
		}

		public override unsafe string ToString()
		{
			// Copies the native text into a new managed string on each call.
			return new string(Module1.brr(handle));
		}

		public unsafe int config(Joint jt)
		{
			// Returns the int from brx for the given joint set; the flag constants above are the
			// values that can be combined.
			return Module1.brx(handle, jt.joint_);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CRobot* native = handle;
				if (native != null)
				{
					Module1.brp(native);
					Module1.delete((void*)native);
				}
				handle = null;
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public partial class Parser : System.IDisposable
	{
		/// <summary>
		/// Points to a 256-byte native block created from an optional Robot handle.
		/// </summary>
		private unsafe CParser* parser_;
		public unsafe Parser(Robot rob)
		{
			CParser* memory = (CParser*)Module1.@new(256u);
			bool constructed = false;
			CParser* native;
			try
			{
				native = memory != null ? Module1.btw(memory, rob.handle) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			parser_ = native;
		}

		public unsafe Parser()
		{
			CParser* memory = (CParser*)Module1.@new(256u);
			bool constructed = false;
			CParser* native;
			try
			{
				native = memory != null ? Module1.btw(memory) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			parser_ = native;
		}

		public unsafe int AnswerType
		{
			get
			{
				// The int at offset 16 is a bit mask that trans, joint and GetReal test (bits 1, 2
				// and 4).
				return *(int*)((nint)parser_ + 16);
			}
		}

		public unsafe Trans trans()
		{
			CParser* native = parser_;
			// Returns null unless bit 1 is set. With AnswerType 3, trans and joint both return
			// objects and GetReal returns null.
			if ((*(int*)((nint)native + 16) & 1) != 0)
			{
				return new Trans(Module1.buc(native));
			}
			return null;
		}

		public unsafe Joint joint()
		{
			CParser* native = parser_;
			if ((*(int*)((nint)native + 16) & 2) != 0)
			{
				return new Joint(Module1.bud(native));
			}
			return null;
		}

		public unsafe System.ValueType GetReal()
		{
			CParser* native = parser_;
			if ((*(int*)((nint)native + 16) & 4) != 0)
			{
				// Boxes the double so that null can signal absence; callers unbox with a (double)
				// cast after a null check.
				return (System.ValueType)(double)Module1.bub(native);
			}
			return null;
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public partial class IntJoint : System.IDisposable
	{
		private unsafe CIntJoint* j_int;
		public unsafe IntJoint(Joint s, Joint e)
		{
			// Allocates an 8-byte native block and initializes it from the start and end joint
			// blocks.
			CIntJoint* memory = (CIntJoint*)Module1.@new(8u);
			bool constructed = false;
			CIntJoint* native;
			try
			{
				native = memory != null ? Module1.byv(memory, s.joint_, e.joint_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			j_int = native;
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public partial class IntLinear : System.IDisposable
	{
		private unsafe CIntLinear* l_int;
		public unsafe IntLinear(Robot rob, Joint s, Joint e)
		{
			CIntLinear* memory = (CIntLinear*)Module1.@new(8u);
			bool constructed = false;
			CIntLinear* native;
			try
			{
				// The Robot handle is passed along with both joint sets, which the Trans-based
				// constructor does not take.
				native = memory != null ? Module1.byy(memory, rob.handle, s.joint_, e.joint_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			l_int = native;
		}

		public unsafe IntLinear(Trans s, Trans e)
		{
			CIntLinear* memory = (CIntLinear*)Module1.@new(8u);
			bool constructed = false;
			CIntLinear* native;
			try
			{
				native = memory != null ? Module1.byy(memory, s.trans_, e.trans_) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			l_int = native;
		}

		public unsafe double distance()
		{
			// Views the block through the CInterpolation pointer type to call byu, and returns its
			// result.
			return Module1.byu((CInterpolation*)l_int);
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
