/*
 * Groups native-layout helpers that read and write structures through fixed byte offsets. They
 * cover parser lookups keyed by a handle stored at offset 12, manual release of vectors, strings
 * and holder objects, motion geometry on 12-double frames, Winsock send and receive wrappers, and
 * clamped trigonometry. A frame keeps three axis vectors at byte offsets 0, 24 and 48 and a
 * translation at 72, and mat_transpose, mat_inverse, n_matmul and ComputeLinearTransform all
 * depend on that layout. SolveCircularInterpolation chains mat_frame, mat_inverse, n_matmul,
 * ATAN2, SQRT, mattoeur and NormalizeEulerAngles to fit a circle through three poses. Vectors are
 * three words (begin, end, capacity end), and each vector release routine zeroes all three after
 * freeing.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    internal static unsafe int ParseWithErrorReset(IxnoTec.CParser *a, sbyte *b) {
        *(int*)((int)a + 16) = 0;
        return btj(*(int*)((int)a + 8), b);
    }

    internal static unsafe void *SetValueByType(IxnoTec.CParser *a, int type, sbyte *name, void *p) {
        void *result;
        // The handle at offset 12 selects the target. A zero handle or a null p yields null, and
        // no value is set.
        uint parserHandle = (uint) *(int*)((int)a + 12);
        if (parserHandle == 0u) {
            result = null;
        } else if (p == null) {
            result = null;
        } else {
            // Type 1 treats p as a CTrans*, type 2 as a CJoint*, and type 4 as a pointer to a
            // float that is read by value. Any other code, including 3, sets nothing and returns
            // null. After setting, the same name is looked up again, so the result is the handle
            // of the stored entry and not p.
            switch (type) {
            case 1:
                cmw(parserHandle, name, (IxnoTec.CTrans*) p);
                result = (void*) cmx(*(int*)((int)a + 12), name);
                break;
            case 2:
                cmw(parserHandle, name, (IxnoTec.CJoint*) p);
                result = (void*) cmy(*(int*)((int)a + 12), name);
                break;
            case 4:
                cmw(parserHandle, name, *(float*) p);
                result = (void*) cmz(*(int*)((int)a + 12), name);
                break;
            default:
                result = null;
                break;
            }
        }
        return result;
    }

    internal static unsafe void *GetHandleByType(IxnoTec.CParser *a, int type, sbyte *name) {
        void *result;
        // Uses the same type codes as SetValueByType: 1 goes to cmx, 2 to cmy and 4 to cmz. It
        // returns null for a zero handle or an unknown code.
        uint parserHandle = (uint) *(int*)((int)a + 12);
        if (parserHandle == 0u) {
            result = null;
        } else {
            switch (type) {
            case 1:
                result = (void*) cmx(parserHandle, name);
                break;
            case 2:
                result = (void*) cmy(parserHandle, name);
                break;
            case 4:
                result = (void*) cmz(parserHandle, name);
                break;
            default:
                result = null;
                break;
            }
        }
        return result;
    }

    internal static unsafe std.InputString *InitInputStringFromParser(std.InputString *@is, IxnoTec.CParser *parser) {
        // Hands buh the parser's handle from offset 12, which is the same field the lookup methods
        // read.
        return buh(@is, *(int*)((int)parser + 12));
    }

    internal static unsafe std.DoubleVector *InitDoubleVector(std.DoubleVector *a, uint _Count, double *_Val) {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        *(int*)((int)a + 8) = 0;
        bup(a, _Count, _Val);
        return a;
    }

    internal static unsafe void InsertDoubles(std.DoubleVector *a, std.DoubleVectorIterator _Where, uint _Count, double *_Val) {
        buq(a, _Where, _Count, _Val);
    }

    internal static unsafe double *GetCursorPointer(std.DoubleCursor *a) {
        // The cursor's first word is the element address, and it is returned as a double*.
        return (double*) (*(int*)a);
    }

    internal static unsafe void ClearElements(std.ElementVector *a) {
        ReleaseElements(a);
    }

    internal static unsafe void ReleaseElements(std.ElementVector *a) {
        // A null begin means nothing was allocated, so only the three pointers are reset.
        if (*(int*)a != 0) {
            dcu((std._Container_base0*) a);
            boost.Element* last = (boost.Element*) (*(int*)((int)a + 4));
            boost.Element* current = (boost.Element*) (*(int*)a);
            // Elements are 8 bytes apart. bvl runs on each element from begin up to end, but not
            // past end into unused capacity, before the buffer is deleted.
            while (current != last) {
                bvl(current);
                current = (boost.Element*) ((int)current + 8);
            }
            delete((void*) (*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        *(int*)((int)a + 8) = 0;
    }

    internal static unsafe double *CopyDoubles(std.DoubleVector *a, double *_Ptr, uint _Count, double *_Pval) {
        // Writes _Count copies of *_Pval starting at _Ptr and returns the address just past the
        // last one. For example, _Count 3 fills _Ptr[0..2] and returns _Ptr plus 24 bytes. A
        // _Count of 0 writes nothing and returns _Ptr.
        uint remaining = _Count;
        double* dest = _Ptr;
        if (_Count > 0u) {
            do {
                *dest = *_Pval;
                remaining -= 1u;
                dest = (double*) ((int)dest + 8);
            } while (remaining > 0u);
        }
        return (double*) ((int) (_Count * 8u) + (int)_Ptr);
    }

    internal static unsafe void DeallocateElement(std.NativeCopyNoOpThree *a, boost.Element *_Ptr, uint count) {
        // Frees the block directly, and count is not used.
        delete((void*) _Ptr);
    }

    internal static unsafe std.DoubleCursor *InsertDouble(std.DoubleVector *a, std.DoubleCursor *b, std.DoubleVectorIterator _Where, double *_Val) {
        bvr(a, b, _Where, _Val);
        return b;
    }

    internal static unsafe std.DoubleCursor *InsertInt(std.DoubleVector *a, std.DoubleCursor *b, std.DoubleVectorIterator _Where, int *_Val) {
        bvs(a, b, _Where, _Val);
        return b;
    }

    internal static unsafe double *CopyBackwardDoubles(double *_First, double *_Last, double *_Dest) {
        // Shifting right by 3 and multiplying by 8 rounds the span down to whole doubles. For
        // _First 100 and _Last 124 that gives 24 bytes, and the data lands at _Dest minus 24.
        // memmove is used because source and destination may overlap. The returned pointer is the
        // start of the copied block.
        uint byteCount = (uint) (int) ((((int)_Last - (int)_First) >> 3) * 8);
        double* dest = (double*) ((int)_Dest - (int)byteCount);
        memmove((void*) dest, (void*) _First, byteCount);
        return dest;
    }

    internal static unsafe boost.Element *CopyElementRange(std.ElementVector *a, boost.Element *_First, boost.Element *_Last, boost.Element *_Ptr) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Passes bxa the vector's allocator at offset 12, together with a default nonscalar tag.
        return bxa(_First, _Last, _Ptr, (std.NativeCopyNoOpThree*) ((int)a + 12), 0, tag);
    }

    internal static unsafe void ReleaseStringHolder(boost.detail.StringHolder *a) {
        // The holder keeps its string at offset 12 and frees it the same way ReleaseString does.
        std.NativeString* str = (std.NativeString*) (*(int*)((int)a + 12));
        if (str != null) {
            // A capacity of 16 or more at offset 20 means the characters are on the heap behind
            // the first word. Smaller strings are stored inline, so there is nothing separate to
            // free. The capacity is then reset to 15, the size to 0 and the first byte to nul
            // before the string object itself is deleted.
            if (16u <= (uint) (*(int*)((int)str + 20))) {
                delete((void*) (*(int*)str));
            }
            *(int*)((int)str + 20) = 15;
            *(int*)((int)str + 16) = 0;
            *(sbyte*)str = 0;
            delete((void*) str);
        }
    }

    internal static unsafe void *QueryStringHolderInterface(boost.detail.StringHolder *a, type_info *b) {
        // Returns null whatever type_info is asked for. The same holds for every Query*Interface
        // method below.
        return null;
    }

    internal static unsafe void ReleaseJointHolder(boost.detail.JointHolder *a) {
        // The joint at offset 12 is finished with bqd before its memory is deleted, and nothing
        // happens when it is null.
        IxnoTec.CJoint* joint = (IxnoTec.CJoint*) (*(int*)((int)a + 12));
        if (joint != null) {
            bqd(joint);
            delete((void*) joint);
        }
    }

    internal static unsafe void *QueryJointHolderInterface(boost.detail.JointHolder *a, type_info *b) {
        return null;
    }

    internal static unsafe void ReleaseTransformHolder(boost.detail.TransformHolder *a) {
        // Works like ReleaseJointHolder, but calls bpq on a CTrans.
        IxnoTec.CTrans* trans = (IxnoTec.CTrans*) (*(int*)((int)a + 12));
        if (trans != null) {
            bpq(trans);
            delete((void*) trans);
        }
    }

    internal static unsafe void *QueryTransformHolderInterface(boost.detail.TransformHolder *a, type_info *b) {
        return null;
    }

    internal static unsafe void ReleaseDoubleVectorHolder(boost.detail.DoubleVectorHolder *a) {
        // Doubles need no per-element cleanup, so only dcu runs before the buffer is deleted. The
        // pointers are zeroed before the vector object is freed.
        std.DoubleVector* vector = (std.DoubleVector*) (*(int*)((int)a + 12));
        if (vector != null) {
            if (*(int*)vector != 0) {
                dcu((std._Container_base0*) vector);
                delete((void*) (*(int*)vector));
            }
            *(int*)vector = 0;
            *(int*)((int)vector + 4) = 0;
            *(int*)((int)vector + 8) = 0;
            delete((void*) vector);
        }
    }

    internal static unsafe void *QueryDoubleVectorHolderInterface(boost.detail.DoubleVectorHolder *a, type_info *b) {
        return null;
    }

    internal static unsafe void ReleaseString(std.NativeString *x) {
        if (x != null) {
            if (16u <= (uint) (*(int*)((int)x + 20))) {
                delete((void*) (*(int*)x));
            }
            *(int*)((int)x + 20) = 15;
            *(int*)((int)x + 16) = 0;
            *(sbyte*)x = 0;
            delete((void*) x);
        }
    }

    internal static unsafe void DeleteJoint(IxnoTec.CJoint *x) {
        if (x != null) {
            bqd(x);
            delete((void*) x);
        }
    }

    internal static unsafe void DeleteTransform(IxnoTec.CTrans *x) {
        if (x != null) {
            bpq(x);
            delete((void*) x);
        }
    }

    internal static unsafe void DeleteDoubleVector(std.DoubleVector *x) {
        if (x != null) {
            if (*(int*)x != 0) {
                dcu((std._Container_base0*) x);
                delete((void*) (*(int*)x));
            }
            *(int*)x = 0;
            *(int*)((int)x + 4) = 0;
            *(int*)((int)x + 8) = 0;
            delete((void*) x);
        }
    }

    internal static unsafe void ComputeLinearTransform(IxnoTec.LinearInterpData *linint, double s_value, TMatrix *mat) {
        // The angles come from linint at byte offset 0 (A), 8 (B), 16 (W) and 40 (V). W and V are
        // reduced linearly by s_value, using the rates at offsets 48 and 56. For s_value 0 the
        // matrix uses the stored angles unchanged.
        double sinA = Math.Sin(*(double*) linint);
        double cosA = Math.Cos(*(double*) linint);
        double sinB = Math.Sin(*(double*) ((int)linint + 8));
        double cosB = Math.Cos(*(double*) ((int)linint + 8));
        double angleW = *(double*) ((int)linint + 16) - *(double*) ((int)linint + 48) * s_value;
        double angleV = *(double*) ((int)linint + 40) - *(double*) ((int)linint + 56) * s_value;
        double sinW = Math.Sin(angleW);
        double cosW = Math.Cos(angleW);
        double sinV = Math.Sin(angleV);
        double negSinVCosW = -(sinV * cosW);
        double sinVSinW = sinV * sinW;
        double cosV = Math.Cos(angleV);
        double mixed = sinVSinW * sinB - cosV * cosB;
        // The y axis is written at byte offset 24 and the z axis at 48. cross then fills the first
        // axis at offset 0 from those two. The translation at offsets 72 to 88 is not touched.
        TMatrix* yAxis = (TMatrix*) ((int)mat + 24);
        *(double*) yAxis = mixed * sinA + negSinVCosW * cosA;
        *(double*) ((int)mat + 32) = negSinVCosW * sinA - mixed * cosA;
        *(double*) ((int)mat + 40) = sinVSinW * cosB + cosV * sinB;
        double negCosWSinB = -(cosW * sinB);
        *(double*) ((int)mat + 64) = cosW * cosB;
        TMatrix* zAxis = (TMatrix*) ((int)mat + 48);
        *(double*) zAxis = sinW * cosA - negCosWSinB * sinA;
        *(double*) ((int)mat + 56) = negCosWSinB * cosA + sinW * sinA;
        cross((TVector*) yAxis, (TVector*) zAxis, (TVector*) mat);
    }

    internal static unsafe void DisposeJointInterpolator(IxnoTec.CIntJointImp *a) {
        bxg((IxnoTec.CInterpolationImp*) a);
    }

    internal static unsafe double ComputeLinearDistance(IxnoTec.CIntLinearImp *a) {
        // Calls bqm on the CTrans at offset 48 and the CTrans at offset 256 with 0.0. The hybrid
        // version does the same with the same offsets.
        return bqm((IxnoTec.CTrans*) ((int)a + 48), (IxnoTec.CTrans*) ((int)a + 256), 0.0);
    }

    internal static unsafe void DisposeLinearInterpolator(IxnoTec.CIntLinearImp *a) {
        bxg((IxnoTec.CInterpolationImp*) a);
    }

    internal static unsafe double ComputeHybridDistance(IxnoTec.CIntHybridImp *a) {
        return bqm((IxnoTec.CTrans*) ((int)a + 48), (IxnoTec.CTrans*) ((int)a + 256), 0.0);
    }

    internal static unsafe void DisposeHybridInterpolator(IxnoTec.CIntHybridImp *a) {
        bxg((IxnoTec.CInterpolationImp*) a);
    }

    internal static unsafe void NormalizeEulerAngles(EulerAngles *eur) {
        // Only the three angles at offsets 24, 32 and 40 are adjusted. Each negative one gets 2π
        // (in single precision) added once, so -0.5 becomes about 5.783. A value below -2π still
        // stays negative.
        if (*(double*) ((int)eur + 24) < 0.0) {
            *(double*) ((int)eur + 24) = *(double*) ((int)eur + 24) + 6.2831854820251465;
        }
        if (*(double*) ((int)eur + 32) < 0.0) {
            *(double*) ((int)eur + 32) = *(double*) ((int)eur + 32) + 6.2831854820251465;
        }
        if (*(double*) ((int)eur + 40) < 0.0) {
            *(double*) ((int)eur + 40) = *(double*) ((int)eur + 40) + 6.2831854820251465;
        }
    }

    internal static unsafe int SolveCircularInterpolation(TMatrix *loca, TMatrix *locb, TMatrix *locc, IxnoTec.CircularInterpData *cirint) {
        // Builds a frame from the three poses into cirint+64 and stores its inverse at +256. The
        // three poses are then re-expressed in that frame: A at +472, B at +816 and C at +1160.
        // Any non-zero result from mat_frame ends the method with -876.
        if (mat_frame(loca, locb, locc, loca, (TMatrix*) ((int)cirint + 64)) != 0) {
            return -876;
        }
        mat_inverse((TMatrix*) ((int)cirint + 64), (TMatrix*) ((int)cirint + 256));
        n_matmul((TMatrix*) ((int)cirint + 256), loca, (TMatrix*) ((int)cirint + 472));
        n_matmul((TMatrix*) ((int)cirint + 256), locb, (TMatrix*) ((int)cirint + 816));
        n_matmul((TMatrix*) ((int)cirint + 256), locc, (TMatrix*) ((int)cirint + 1160));
        // Only B's local x and C's local x and y are read. The formula therefore takes A as the
        // origin and B as lying on the local x axis. A zero chord or a zero third y would divide
        // by zero, so both return -876.
        double chordX = *(double*) ((int)cirint + 888);
        double thirdX = *(double*) ((int)cirint + 1232);
        double thirdY = *(double*) ((int)cirint + 1240);
        if (chordX == 0.0 || thirdY == 0.0) {
            return -876;
        }
        // The center lies on the perpendicular bisector of the chord. For chordX 2 and third point
        // (1,1) this gives center (1,0) and radius 1. The angles are then A = ATAN2(0,-1) = -π, B
        // = 0 and C = π/2.
        double centerX = chordX * 0.5;
        double centerY = (thirdY * thirdY - thirdX * chordX + thirdX * thirdX) / (thirdY * 2.0);
        double radius = SQRT(centerY * centerY + centerX * centerX);
        double negCenterY = -centerY;
        double angleA = ATAN2(negCenterY, -centerX);
        double angleB = ATAN2(negCenterY, chordX - centerX);
        double angleC = ATAN2(thirdY - centerY, thirdX - centerX);
        // When C's angle falls between A's and B's, the frame is rebuilt from C, B and A in that
        // order. The third point is then A, read at +544 and +552. The angle names are swapped so
        // that each still refers to its own pose.
        if (angleA > angleC && angleC > angleB || angleB > angleC && angleC > angleA) {
            if (mat_frame(locc, locb, loca, locc, (TMatrix*) ((int)cirint + 64)) != 0) {
                return -876;
            }
            mat_inverse((TMatrix*) ((int)cirint + 64), (TMatrix*) ((int)cirint + 256));
            n_matmul((TMatrix*) ((int)cirint + 256), loca, (TMatrix*) ((int)cirint + 472));
            n_matmul((TMatrix*) ((int)cirint + 256), locb, (TMatrix*) ((int)cirint + 816));
            n_matmul((TMatrix*) ((int)cirint + 256), locc, (TMatrix*) ((int)cirint + 1160));
            chordX = *(double*) ((int)cirint + 888);
            thirdX = *(double*) ((int)cirint + 544);
            thirdY = *(double*) ((int)cirint + 552);
            if (chordX == 0.0 || thirdY == 0.0) {
                return -876;
            }
            centerX = chordX * 0.5;
            centerY = (thirdY * thirdY - thirdX * chordX + thirdX * thirdX) / (thirdY * 2.0);
            radius = SQRT(centerY * centerY + centerX * centerX);
            negCenterY = -centerY;
            angleC = ATAN2(negCenterY, -centerX);
            angleB = ATAN2(negCenterY, chordX - centerX);
            angleA = ATAN2(thirdY - centerY, thirdX - centerX);
        }
        *(double*) ((int)cirint + 448) = centerX;
        *(double*) ((int)cirint + 456) = centerY;
        *(double*) ((int)cirint + 464) = radius;
        *(double*) ((int)cirint + 808) = angleA;
        *(double*) ((int)cirint + 1152) = angleB;
        *(double*) ((int)cirint + 1496) = angleC;
        EulerAngles* eurA = (EulerAngles*) ((int)cirint + 664);
        mattoeur((TMatrix*) ((int)cirint + 472), eurA);
        NormalizeEulerAngles(eurA);
        EulerAngles* eurB = (EulerAngles*) ((int)cirint + 1008);
        mattoeur((TMatrix*) ((int)cirint + 816), eurB);
        NormalizeEulerAngles(eurB);
        EulerAngles* eurC = (EulerAngles*) ((int)cirint + 1352);
        mattoeur((TMatrix*) ((int)cirint + 1160), eurC);
        NormalizeEulerAngles(eurC);
        *(double*) cirint = *(double*) ((int)cirint + 1152);
        *(double*) ((int)cirint + 8) = *(double*) ((int)cirint + 1152) - *(double*) ((int)cirint + 808);
        return 0;
    }

    internal static unsafe void ComputeAngleDelta(double *dltoat, EulerAngles *start, EulerAngles *end) {
        double* third;
        // Only the component at offset 32 of each Euler triple decides the case. When both are
        // within 0.349 rad (20°) of zero, delta is the sum of the first and third components of
        // dltoat.
        double startAngle = WrapAngleNear(*(double*) ((int)start + 32), 0.0);
        double endAngle = WrapAngleNear(*(double*) ((int)end + 32), 0.0);
        double delta;
        if (startAngle < 0.3490658503988659 && startAngle > -0.3490658503988659 && endAngle < 0.3490658503988659 && endAngle > -0.3490658503988659) {
            third = (double*) ((int)dltoat + 16);
            delta = *third + *dltoat;
        } else if (!(startAngle < -2.7925268906137073) && !(startAngle > 2.7925268906137073) || !(endAngle < -2.7925268906137073) && !(endAngle > 2.7925268906137073)) {
            *dltoat = WrapAngleNear(*dltoat, 0.0);
            *(double*) ((int)dltoat + 8) = WrapAngleNear(*(double*) ((int)dltoat + 8), 0.0);
            *(double*) ((int)dltoat + 16) = WrapAngleNear(*(double*) ((int)dltoat + 16), 0.0);
            return;
        } else {
            third = (double*) ((int)dltoat + 16);
            delta = *dltoat - *third;
        }
        // A combined delta larger than π in magnitude triggers wrapping of the first and third
        // components only. The middle component is left as it is.
        if (Math.Abs(delta) > 3.1415927410125732) {
            *dltoat = WrapAngleNear(*dltoat, 0.0);
            *third = WrapAngleNear(*third, 0.0);
        }
    }

    internal static unsafe double GetCircularDistance(IxnoTec.CIntCircularImp *a) {
        // The distance is the product of the doubles at offsets 936 and 480. The hybrid circular
        // version uses the same offsets.
        return *(double*) ((int)a + 936) * *(double*) ((int)a + 480);
    }

    internal static unsafe void DisposeCircularInterpolator(IxnoTec.CIntCircularImp *a) {
        bxg((IxnoTec.CInterpolationImp*) a);
    }

    internal static unsafe double GetHybridCircularDistance(IxnoTec.CIntHybridCircularImp *a) {
        return *(double*) ((int)a + 936) * *(double*) ((int)a + 480);
    }

    internal static unsafe void DisposeHybridCircularInterpolator(IxnoTec.CIntHybridCircularImp *a) {
        bxg((IxnoTec.CInterpolationImp*) a);
    }

    internal static unsafe int SaveCommunication(IxnoTec.CCommuImpl *a, [MarshalAs(UnmanagedType.U1)] bool is_save) {
        // Returns -1 whatever its arguments are. The same holds for the next three CCommuImpl
        // methods.
        return -1;
    }

    internal static unsafe int StartCommunication(IxnoTec.CCommuImpl *a) {
        return -1;
    }

    internal static unsafe int SendCommuData(IxnoTec.CCommuImpl *a, sbyte *b, uint c) {
        return -1;
    }

    internal static unsafe int ReceiveCommuData(IxnoTec.CCommuImpl *a, sbyte *b, uint c) {
        return -1;
    }

    internal static unsafe int SendTcpData(IxnoTec.CCommuTcp *a, sbyte *p, uint sz) {
        // Sends on the socket handle stored at offset 224, with no flags. Winsock returns the
        // number of bytes sent, or SOCKET_ERROR (-1).
        return send((uint) *(int*)((int)a + 224), p, (int) sz, 0);
    }

    internal static unsafe int ReceiveTcpData(IxnoTec.CCommuTcp *a, sbyte *p, uint sz) {
        // Receives on the same socket handle at offset 224. recv returns 0 when the peer has
        // closed the connection and -1 on error.
        return recv((uint) *(int*)((int)a + 224), p, (int) sz, 0);
    }

    internal static unsafe void ReportProgress(IxnoTec.CCommu *a, int cur, int total) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryProcessMessage(IxnoTec.CCommu *a, std.NativeString *as_msg, std.NativeString *resp) {
        // This method and the three below return false and never write to resp or usr_rsp.
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryHandleResponse(IxnoTec.CCommu *a, std.NativeString *as_msg, std.NativeString *resp) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryDispatchCommand(IxnoTec.CCommu *a, std.NativeString *cmd_rsp, std.NativeString *usr_rsp) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryDispatchUserResponse(IxnoTec.CCommu *a, std.NativeString *cmd_rsp, std.NativeString *usr_rsp) {
        return false;
    }

    internal static unsafe uint RunLockedCommunication(void *pv) {
        *(sbyte*)((int)pv + 9) = 0;
        uint result = cax((IxnoTec.CCommuImpl*) pv);
        *(sbyte*)((int)pv + 9) = 1;
        return result;
    }

    internal static void ShutdownSockets() {
        // Calls WSACleanup, which pairs with a WSAStartup made elsewhere; each successful
        // WSAStartup needs one cleanup.
        WSACleanup();
    }

    internal static unsafe std.NativeString *AppendCString(std.NativeString *a, uint _Off, uint _N0, sbyte *_Ptr) {
        // Measures the nul-terminated length first, then hands cbo the pointer with that explicit
        // length.
        sbyte* end = _Ptr;
        while (*end != 0) {
            end = (sbyte*) ((int)end + 1);
        }
        int length = (int)end - (int)_Ptr;
        return cbo(a, _Off, _N0, _Ptr, (uint) length);
    }

    internal static unsafe uint AssignCString(std.NativeString *a, sbyte *_Ptr, uint _Off) {
        // Measures the nul-terminated length first, then hands cbq the pointer with that explicit
        // length.
        sbyte* end = _Ptr;
        while (*end != 0) {
            end = (sbyte*) ((int)end + 1);
        }
        int length = (int)end - (int)_Ptr;
        return cbq(a, _Ptr, _Off, (uint) length);
    }

    internal static unsafe void DecrementGpWrapper(IxnoTec.GpWrapper *a) {
        dec(*(int*)a);
    }

    internal static unsafe void ClearMessageVector(std.MessageVector *a) {
        ReleaseMessageVector(a);
    }

    internal static unsafe void PushBackMessage(std.MessageVector *a, IxnoTec.CCommuImpl.TInteractiveMsg *_Val) {
        uint last = (uint) *(int*)((int)a + 4);
        // Checks whether _Val points into the vector's own storage, that is, into [begin, end).
        bool insideVector = !((uint)_Val >= last) && !((uint) (*(int*)a) > (uint)_Val);
        if (insideVector) {
            // The element is kept as an index rather than an address, and the source is recomputed
            // from begin after ccb grows the buffer. For example, begin 1000 and _Val 1112 give
            // index 2. After growth the source is 2*56 plus the new begin.
            int index = ((int)_Val - *(int*)a) / 56;
            // Growth happens only when end equals capacity end. ccb is asked for room for one more
            // 56-byte message.
            if ((int)last == *(int*)((int)a + 8)) {
                ccb(a, 1u);
            }
            IxnoTec.CCommuImpl.TInteractiveMsg* source = (IxnoTec.CCommuImpl.TInteractiveMsg*) (index * 56 + *(int*)a);
            IxnoTec.CCommuImpl.TInteractiveMsg* dest = (IxnoTec.CCommuImpl.TInteractiveMsg*) (*(int*)((int)a + 4));
            if (dest != null) {
                bool constructed = false;
                // Copy-constructs the new message at end with cco. If cco throws, the finally
                // block calls delete on dest before the exception continues.
                try {
                    cco(dest, source);
                    constructed = true;
                } finally {
                    if (!constructed) {
                        delete((void*) dest, (void*) dest);
                    }
                }
            }
            *(int*)((int)a + 4) = *(int*)((int)a + 4) + 56;
        } else {
            if ((int)last == *(int*)((int)a + 8)) {
                ccb(a, 1u);
            }
            IxnoTec.CCommuImpl.TInteractiveMsg* dest = (IxnoTec.CCommuImpl.TInteractiveMsg*) (*(int*)((int)a + 4));
            if (dest != null) {
                bool constructed = false;
                try {
                    cco(dest, _Val);
                    constructed = true;
                } finally {
                    if (!constructed) {
                        delete((void*) dest, (void*) dest);
                    }
                }
            }
            *(int*)((int)a + 4) = *(int*)((int)a + 4) + 56;
        }
    }

    internal static unsafe void ReleaseMessageVector(std.MessageVector *a) {
        if (*(int*)a != 0) {
            dcu((std._Container_base0*) a);
            IxnoTec.CCommuImpl.TInteractiveMsg* last = (IxnoTec.CCommuImpl.TInteractiveMsg*) (*(int*)((int)a + 4));
            IxnoTec.CCommuImpl.TInteractiveMsg* current = (IxnoTec.CCommuImpl.TInteractiveMsg*) (*(int*)a);
            // Calls cao on each 56-byte message between begin and end before the buffer is freed.
            while (current != last) {
                cao(current);
                current = (IxnoTec.CCommuImpl.TInteractiveMsg*) ((int)current + 56);
            }
            delete((void*) (*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        *(int*)((int)a + 8) = 0;
    }

    internal static unsafe void DeallocateMessage(std.NativeCopyNoOpFour *a, IxnoTec.CCommuImpl.TInteractiveMsg *_Ptr, uint count) {
        delete((void*) _Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsString(std.NativeString *_Left, std.NativeString *_Right) {
        sbyte* rightData;
        uint rightSize = (uint) *(int*)((int)_Right + 16);
        // Uses the same inline-or-heap rule as ReleaseString to find the right operand's
        // characters. cca compares them against the whole left string, whose size is at offset 16,
        // and 0 means equal.
        if (16u <= (uint) *(int*)((int)_Right + 20)) {
            rightData = (sbyte*) (*(int*)_Right);
        } else {
            rightData = (sbyte*) _Right;
        }
        return (byte) ((cca(_Left, 0u, (uint) (*(int*)((int)_Left + 16)), rightData, rightSize) == 0) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCString(std.NativeString *_Left, sbyte *_Right) {
        // Computes the C string's length, then compares it against the whole left string through
        // cca.
        sbyte* end = _Right;
        while (*end != 0) {
            end = (sbyte*) ((int)end + 1);
        }
        int length = (int)end - (int)_Right;
        return (byte) ((cca(_Left, 0u, (uint) (*(int*)((int)_Left + 16)), _Right, (uint) length) == 0) ? 1 : 0) != 0;
    }

    internal static unsafe std.InputString *ReadStringFromInput(std.InputString *_Istr, std.NativeString *_Str) {
        return dhs(_Istr, _Str);
    }

    internal static unsafe IxnoTec.CCommuImpl.TInteractiveMsg *CopyMessageRange(std.MessageVector *a, IxnoTec.CCommuImpl.TInteractiveMsg *_First, IxnoTec.CCommuImpl.TInteractiveMsg *_Last, IxnoTec.CCommuImpl.TInteractiveMsg *_Ptr) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Passes ccv the vector's allocator at offset 12, as CopyElementRange does for elements.
        return ccv(_First, _Last, _Ptr, (std.NativeCopyNoOpFour*) ((int)a + 12), 0, tag);
    }

    internal static unsafe void *QueryMessageHolderInterface(boost.detail.MessageHolder *a, type_info *b) {
        return null;
    }

    internal static unsafe void ConstructMessage(std.NativeCopyNoOpFour *_Alval, IxnoTec.CCommuImpl.TInteractiveMsg *_Pdest, IxnoTec.CCommuImpl.TInteractiveMsg *_Src) {
        // Constructs nothing for a null destination. An exception from cco triggers the delete in
        // the finally block before it continues.
        if (_Pdest != null) {
            bool constructed = false;
            try {
                cco(_Pdest, _Src);
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*) _Pdest, (void*) _Pdest);
                }
            }
        }
    }

    internal static unsafe int strcasecmp(sbyte *a, sbyte *b) {
        // Compares the first characters case-insensitively. Only if they match does it walk
        // further, moving b and reaching a's character through the fixed offset a minus b. The
        // walk stops at the first difference or at a nul in either string. For example, "ab"
        // against "a" returns 'b' minus 0, which is 98, and "Ab" against "aB" returns 0.
        int result = tolower((byte) *a) - tolower((byte) *b);
        if (result == 0) {
            int offset = (int)a - (int)b;
            while (*(sbyte*)((int)b + offset) != 0 && *b != 0) {
                b = (sbyte*) ((int)b + 1);
                result = tolower((byte) *(sbyte*)((int)b + offset)) - tolower((byte) *b);
                if (result != 0) {
                    break;
                }
            }
        }
        return result;
    }

    internal static uint GetElapsedMilliseconds() {
        // GetTickCount counts milliseconds since system start and wraps to zero after about 49.7
        // days.
        return GetTickCount();
    }

    internal static void SleepMilliseconds(uint msec) {
        Sleep(msec);
    }

    internal static double ATAN2(double a, double b) {
        double angle;
        // Rebuilds atan2 from atan, using single-precision π. The case (0, negative) returns -π
        // where the standard atan2 gives +π. For example, ATAN2(1,-1) computes atan(-1) = -π/4 and
        // adds π, giving 3π/4. When b is 0 the result is ±π/2 by the sign of a, or 0.
        if (0.0 != b) {
            if (0.0 == a) {
                if (0.0 <= b) {
                    return 0.0;
                }
                return -3.1415927410125732;
            }
            angle = Math.Atan(a / b);
            if (0.0 <= a && 0.0 > b) {
                angle += 3.1415927410125732;
            } else if (0.0 > a && 0.0 > b) {
                angle -= 3.1415927410125732;
            }
        } else if (0.0 < a) {
            angle = 1.5707963705062866;
        } else if (0.0 > a) {
            angle = -1.5707963705062866;
        } else {
            angle = 0.0;
        }
        return angle;
    }

    internal static double ACOS(double x) {
        // Inputs at or beyond ±1 are clamped to 0 or π instead of producing NaN. For x 0.5,
        // ATAN2(0.866, 0.5) gives π/3.
        if (1.0 <= x) {
            return 0.0;
        }
        if (-1.0 >= x) {
            return 3.1415927410125732;
        }
        if (0.0 != x) {
            double y = 1.0 - (x * x);
            double num2 = 0.0 < y ? Math.Sqrt(y) : 0.0;
            return ATAN2(num2, x);
        }
        return 1.5707963705062866;
    }

    internal static double ASIN(double x) {
        // Inputs at or beyond ±1 are clamped to ±π/2. For x 0.5, ATAN2(0.5, 0.866) gives π/6.
        if (1.0 <= x) {
            return 1.5707963705062866;
        }
        if (-1.0 >= x) {
            return -1.5707963705062866;
        }
        if (0.0 != x) {
            double y = 1.0 - (x * x);
            double num2 = 0.0 < y ? Math.Sqrt(y) : 0.0;
            return ATAN2(x, num2);
        }
        return 0.0;
    }

    internal static double SQRT(double a) {
        // Zero, negative and NaN inputs all return 0, because the comparison fails for each of
        // them.
        if (a > 0.0) {
            return Math.Sqrt(a);
        }
        return 0.0;
    }

    internal static unsafe void mat_null(TMatrix *aa) {
        // The first 12 doubles become 1,0,0,0 repeated three times. This puts ones at elements 0,
        // 4 and 8 and zeroes the translation. A second loop then zeroes 12 more doubles, for 24
        // written in all.
        double* ptr = (double*)aa;
        for (int i = 3; i != 0; i--) {
            *ptr = 1.0;
            ptr++;
            *ptr = 0.0;
            ptr++;
            *ptr = 0.0;
            ptr++;
            *ptr = 0.0;
            ptr++;
        }

        uint num = 12u;
        do {
            *ptr = 0.0;
            ptr++;
            num -= 1u;
        }
        while (num > 0u);
    }

    internal static unsafe void vec_add(TVector *a, TVector *b, TVector *c) {
        *(double*) c = *(double*) a + *(double*) b;
        *(double*) ((int)c + 8) = *(double*) ((int)a + 8) + *(double*) ((int)b + 8);
        *(double*) ((int)c + 16) = *(double*) ((int)a + 16) + *(double*) ((int)b + 16);
    }

    internal static unsafe void vec_sub(TVector *a, TVector *b, TVector *c) {
        *(double*) c = *(double*) a - *(double*) b;
        *(double*) ((int)c + 8) = *(double*) ((int)a + 8) - *(double*) ((int)b + 8);
        *(double*) ((int)c + 16) = *(double*) ((int)a + 16) - *(double*) ((int)b + 16);
    }

    internal static unsafe void mat_transpose(TMatrix *bb, TMatrix *bt) {
        *(double*) bt = *(double*) bb;
        *(double*) ((int)bt + 8) = *(double*) ((int)bb + 24);
        *(double*) ((int)bt + 16) = *(double*) ((int)bb + 48);
        *(double*) ((int)bt + 24) = *(double*) ((int)bb + 8);
        *(double*) ((int)bt + 32) = *(double*) ((int)bb + 32);
        *(double*) ((int)bt + 40) = *(double*) ((int)bb + 56);
        *(double*) ((int)bt + 48) = *(double*) ((int)bb + 16);
        *(double*) ((int)bt + 56) = *(double*) ((int)bb + 40);
        *(double*) ((int)bt + 64) = *(double*) ((int)bb + 64);
    }

    internal static unsafe int mat_inverse(TMatrix *mat, TMatrix *mat_inv) {
        if (mat == null || mat_inv == null) {
            return -1;
        }
        // Uses the transpose as the inverse rotation, which holds for an orthonormal rotation
        // part. The inverse translation is minus each axis dotted with the translation: -(x·t),
        // -(y·t), -(z·t). mat_inv must differ from mat, because mat is read after the transpose is
        // written.
        mat_transpose(mat, mat_inv);
        *(double*) ((int)mat_inv + 72) = -(*(double*) ((int)mat + 8) * *(double*) ((int)mat + 80) + *(double*) ((int)mat + 72) * *(double*) mat + *(double*) ((int)mat + 16) * *(double*) ((int)mat + 88));
        *(double*) ((int)mat_inv + 80) = -(*(double*) ((int)mat + 32) * *(double*) ((int)mat + 80) + *(double*) ((int)mat + 72) * *(double*) ((int)mat + 24) + *(double*) ((int)mat + 40) * *(double*) ((int)mat + 88));
        *(double*) ((int)mat_inv + 88) = -(*(double*) ((int)mat + 56) * *(double*) ((int)mat + 80) + *(double*) ((int)mat + 48) * *(double*) ((int)mat + 72) + *(double*) ((int)mat + 64) * *(double*) ((int)mat + 88));
        return 0;
    }

    internal static unsafe int n_matmul(TMatrix *a, TMatrix *b, TMatrix *c) {
        // The translation of c is a's axes applied to b's translation plus a's translation. For
        // example, a identity with translation (1,0,0) and b translation (0,2,0) gives (1,2,0).
        // The value returned is ComposeOrthonormalMatrix's result.
        int num = ComposeOrthonormalMatrix(a, b, c);
        *(double*) ((int)c + 72) = *(double*) ((int)a + 24) * *(double*) ((int)b + 80) + *(double*) a * *(double*) ((int)b + 72) + *(double*) ((int)a + 48) * *(double*) ((int)b + 88) + *(double*) ((int)a + 72);
        *(double*) ((int)c + 80) = *(double*) ((int)a + 32) * *(double*) ((int)b + 80) + *(double*) ((int)a + 8) * *(double*) ((int)b + 72) + *(double*) ((int)a + 56) * *(double*) ((int)b + 88) + *(double*) ((int)a + 80);
        *(double*) ((int)c + 88) = *(double*) ((int)a + 40) * *(double*) ((int)b + 80) + *(double*) ((int)a + 16) * *(double*) ((int)b + 72) + *(double*) ((int)a + 64) * *(double*) ((int)b + 88) + *(double*) ((int)a + 88);
        return num;
    }
}
