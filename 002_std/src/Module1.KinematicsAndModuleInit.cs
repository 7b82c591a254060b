internal partial class Module1
{
    /// <summary>
    /// Computes result = left × right for row-major 4×4 doubles, where each element (row, col) sums
    /// left[row, k] × right[k, col] over k = 0..3. Result elements are written while the inputs are
    /// still being read, so result must not overlap left or right.
    /// </summary>
    internal static unsafe void matmul4x4(Mat4x4 *left, Mat4x4 *right, Mat4x4 *result)
    {
        double* leftData = (double*)left;
        double* rightData = (double*)right;
        double* resultData = (double*)result;
        for (int row = 0; row < 4; row++)
        {
            for (int col = 0; col < 4; col++)
            {
                double sum = 0d;
                for (int k = 0; k < 4; k++)
                    sum += leftData[row * 4 + k] * rightData[k * 4 + col];
                resultData[row * 4 + col] = sum;
            }
        }
    }

    /// <summary>
    /// Does the same row-major product for 3×3 doubles. Element (row, col) is the dot product of
    /// row `row` of left with column `col` of right, and result must not overlap either input.
    /// </summary>
    internal static unsafe void matmul3x3(Mat3x3 *left, Mat3x3 *right, Mat3x3 *result)
    {
        double* leftData = (double*)left;
        double* rightData = (double*)right;
        double* resultData = (double*)result;
        for (int row = 0; row < 3; row++)
        {
            for (int col = 0; col < 3; col++)
            {
                double sum = 0d;
                for (int k = 0; k < 3; k++)
                    sum += leftData[row * 3 + k] * rightData[k * 3 + col];
                resultData[row * 3 + col] = sum;
            }
        }
    }

    /// <summary>
    /// Computes result = matrix × vector. Each output component is the dot of one matrix row with
    /// the vector, so result must not share memory with vector.
    /// </summary>
    internal static unsafe void matvec3(Mat3x3 *matrix, Vec3x1 *vector, Vec3x1 *result)
    {
        double* m = (double*)matrix;
        double* v = (double*)vector;
        double* r = (double*)result;
        for (int row = 0; row < 3; row++)
        {
            double sum = 0d;
            for (int k = 0; k < 3; k++)
                sum += m[row * 3 + k] * v[k];
            r[row] = sum;
        }
    }

    /// <summary>
    /// Builds a pure orientation frame from joints 4–6 (indices 3..5); joints 0..2 are not read.
    /// With all three angles zero, frame[3..5] becomes (0, 1, 0) and frame[6..8] becomes (0, 0, 1).
    /// </summary>
    internal static unsafe void jatowr(TJoint *jatbl, TMatrix *w)
    {
        double* joints = (double*)jatbl;
        double* frame = (double*)w;
        double sinJ4 = System.Math.Sin(joints[3]);
        double cosJ4 = System.Math.Cos(joints[3]);
        double sinJ5 = System.Math.Sin(joints[4]);
        double cosJ5 = System.Math.Cos(joints[4]);
        double sinJ6 = System.Math.Sin(joints[5]);
        double cosJ6 = System.Math.Cos(joints[5]);
        frame[3] = -(cosJ5 * cosJ4 * sinJ6) - cosJ6 * sinJ4;
        frame[4] = cosJ6 * cosJ4 - cosJ5 * sinJ4 * sinJ6;
        frame[5] = sinJ6 * sinJ5;
        frame[6] = sinJ5 * cosJ4;
        frame[7] = sinJ5 * sinJ4;
        frame[8] = cosJ5;
        // Must run after both rows are filled, since it reads frame+3 and frame+6 and writes
        // frame[0..2]. The translation slots 9..11 are then cleared.
        cross((TVector*)(frame + 3), (TVector*)(frame + 6), (TVector*)frame);
        frame[9] = 0d;
        frame[10] = 0d;
        frame[11] = 0d;
    }

    /// <summary>
    /// Derives a configuration code from the arm record at index `no`, where records are 808 bytes
    /// apart. The two low values 0..3 come from the sign tests below, and the value 4 is set when
    /// sin(J5) is negative.
    /// </summary>
    internal static unsafe void SetJointConfig(IxnoTec.ArmTypeA *arms, int no, TJoint *joint, int *conf)
    {
        *conf = 0;
        double* angles = (double*)joint;
        byte* arm = (byte*)arms + no * 808;
        double j3 = angles[2];
        // When the arm's int flag at offset 488 is 1, J3 is shifted by π toward the opposite side
        // before testing. For example, 0.5 becomes about −2.64.
        if (*(int*)(arm + 488) == 1)
        {
            if (j3 >= 0d)
                j3 = j3 - 3.1415927410125732;
            else
                j3 = j3 + 3.1415927410125732;
        }
        // The sign of the weighted sum picks between {1, 3} and {2, 0}, and J3's sign picks within
        // each pair. For example, J2 = 0, J3 = 0.5 and a non-negative length at offset 24 give 3.
        if (System.Math.Sin(angles[1] + j3) * *(float*)(arm + 24) + System.Math.Sin(angles[1]) * *(float*)(arm + 16) >= 0d)
            *conf = j3 < 0d ? 1 : 3;
        else
            *conf = j3 < 0d ? 2 : 0;
        if (System.Math.Sin(angles[4]) < 0d)
            *conf = *conf | 4;
        else
            *conf = *conf & ~4;
    }

    /// <summary>
    /// Writes ans[row, col] = Σk R[row, k] × L[k, col], so the product is R × L despite the
    /// argument order. Only the first nine doubles of ans are written.
    /// </summary>
    internal static unsafe void MultiplyMat3x3Full(TMatrix *L, TMatrix *R, TMatrix *ans)
    {
        double* l = (double*)L;
        double* r = (double*)R;
        double* a = (double*)ans;
        for (int row = 0; row < 3; row++)
        {
            for (int col = 0; col < 3; col++)
                a[row * 3 + col] = r[row * 3] * l[col] + r[row * 3 + 1] * l[3 + col] + r[row * 3 + 2] * l[6 + col];
        }
    }

    /// <summary>
    /// Pitch is atan2(−m[2], √(m0² + m1²)), so it lies in [−π/2, π/2]. For the identity matrix,
    /// length = 1 and P = R = W = 0.
    /// </summary>
    internal static unsafe void MatrixToRollPitchWrap(TMatrix *mat, double *R, double *P, double *W)
    {
        double* m = (double*)mat;
        double length = System.Math.Sqrt(m[0] * m[0] + m[1] * m[1]);
        double pitch = System.Math.Atan2(-m[2], length);
        *P = pitch;
        // Near ±90° pitch, roll and wrap cannot be separated, so roll is forced to 0. All rotation
        // is then put into W from m[3] and m[4], with its sign set by the pitch sign.
        if (length < min_value)
        {
            *R = 0d;
            if (pitch > 0d)
                *W = System.Math.Atan2(m[3], m[4]);
            else
                *W = -System.Math.Atan2(m[3], m[4]);
        }
        else
        {
            // In this branch cosPitch is positive, so dividing both atan2 arguments by it keeps
            // their signs and the angles are unchanged. This is the inverse of
            // RollPitchWrapToMatrix, where m[5] = sinW·cosP and m[8] = cosW·cosP.
            double cosPitch = System.Math.Cos(pitch);
            *R = System.Math.Atan2(m[1] / cosPitch, m[0] / cosPitch);
            *W = System.Math.Atan2(m[5] / cosPitch, m[8] / cosPitch);
        }
    }

    /// <summary>
    /// Writes rows m[3..5] and m[6..8] from the three angles, then derives m[0..2] from them;
    /// translation m[9..11] is left as it was. With R = P = W = 0, the rows become (0, 1, 0) and
    /// (0, 0, 1).
    /// </summary>
    internal static unsafe void RollPitchWrapToMatrix(double R, double P, double W, TMatrix *mat)
    {
        double* m = (double*)mat;
        double sinR = System.Math.Sin(R);
        double cosR = System.Math.Cos(R);
        double sinP = System.Math.Sin(P);
        double cosP = System.Math.Cos(P);
        double sinW = System.Math.Sin(W);
        double cosW = System.Math.Cos(W);
        double product = sinW * sinP;
        m[3] = product * cosR - cosW * sinR;
        m[4] = cosW * cosR + product * sinR;
        m[5] = sinW * cosP;
        product = cosW * sinP;
        m[6] = product * cosR + sinW * sinR;
        m[7] = product * sinR - sinW * cosR;
        m[8] = cosW * cosP;
        n_cross((TVector*)(m + 3), (TVector*)(m + 6), (TVector*)m);
    }

    /// <summary>
    /// Returns 0 and writes none of its outputs.
    /// </summary>
    internal static unsafe int ApplyIdentityTransform(IxnoTec.ArmTypeC *arms, int no, TMatrix *mat, TJoint *jaold, TJoint *jatbl, TEnviron *env)
    {
        return 0;
    }

    internal static unsafe void ResetJointConfig(IxnoTec.ArmTypeC *arms, int no, TJoint *joint, int *conf)
    {
        *conf = 0;
    }

    /// <summary>
    /// Writes nothing and always returns −857.
    /// </summary>
    internal static unsafe int NotSupportedTransform(IxnoTec.ArmTypeE *arms, int no, TMatrix *mat, TJoint *jaold, TJoint *jatbl, TEnviron *env)
    {
        return -857;
    }

    /// <summary>
    /// Reads three float lengths at offsets 8, 16 and 24 of the arm record. Angle 0 is used
    /// linearly as an offset, not as a rotation. With all angles zero, the rotation rows are (1, 0,
    /// 0), (0, 0, 1) and (0, −1, 0), and the position is (0, −A, C − B).
    /// </summary>
    internal static unsafe void ComputeJointFrame(IxnoTec.ArmTypeF *arms, int no, TJoint *joint, TMatrix *frame)
    {
        byte* arm = (byte*)arms + no * 808;
        double* angles = (double*)joint;
        double* output = (double*)frame;
        double lengthA = *(float*)(arm + 8);
        double lengthB = *(float*)(arm + 16);
        double lengthC = *(float*)(arm + 24);
        double baseOffset = angles[0];
        double sinJ2 = System.Math.Sin(angles[1]);
        double sinJ4 = System.Math.Sin(angles[3]);
        double sinJ5 = System.Math.Sin(angles[4]);
        double sinJ6 = System.Math.Sin(angles[5]);
        double cosJ2 = System.Math.Cos(angles[1]);
        double cosJ4 = System.Math.Cos(angles[3]);
        double cosJ5 = System.Math.Cos(angles[4]);
        double cosJ6 = System.Math.Cos(angles[5]);
        // J2 and J3 act as one combined angle for the orientation and for the lengthC term of the
        // position.
        double sumJ23 = angles[2] + angles[1];
        double sinJ23 = System.Math.Sin(sumJ23);
        double cosJ23 = System.Math.Cos(sumJ23);
        double cos64 = cosJ6 * cosJ4;
        double sin54 = sinJ5 * sinJ4;
        double termV = sinJ23 * cosJ5 - sin54 * cosJ23;
        output[0] = cos64 * cosJ23 - termV * sinJ6;
        output[1] = -(cosJ6 * sinJ4 - cosJ4 * sinJ5 * sinJ6);
        double termT = sin54 * sinJ23 + cosJ23 * cosJ5;
        output[2] = -(termT * sinJ6) - cos64 * sinJ23;
        double cos4sin6 = cosJ4 * sinJ6;
        output[3] = cos4sin6 * cosJ23 + termV * cosJ6;
        output[4] = -(cos64 * sinJ5 + sinJ6 * sinJ4);
        output[5] = termT * cosJ6 - cos4sin6 * sinJ23;
        double cos5sin4 = cosJ5 * sinJ4;
        output[6] = -(sinJ23 * sinJ5) - cos5sin4 * cosJ23;
        output[7] = -(cosJ5 * cosJ4);
        output[8] = cos5sin4 * sinJ23 - cosJ23 * sinJ5;
        output[9] = sinJ23 * lengthC - sinJ2 * lengthB;
        output[10] = -(baseOffset + lengthA);
        output[11] = cosJ23 * lengthC - cosJ2 * lengthB;
    }

    /// <summary>
    /// The value 1 marks a negative J3, and 4 marks J5 inside [−π/2, π/2] inclusive. For example,
    /// J3 = −0.1 and J5 = 0 give 5.
    /// </summary>
    internal static unsafe void CheckJointLimits(IxnoTec.ArmTypeF *arms, int no, TJoint *joint, int *conf)
    {
        double* angles = (double*)joint;
        *conf = 0;
        if (angles[2] < 0d)
            *conf = 1;
        if (angles[4] >= -1.5707963267948966 && angles[4] <= 1.5707963267948966)
            *conf = *conf | 4;
    }

    internal static unsafe int NotSupportedTransformF(IxnoTec.ArmTypeF *arms, int no, TMatrix *mat, TJoint *jaold, TJoint *jatbl, TEnviron *env)
    {
        return -857;
    }

    /// <summary>
    /// Copies matrix doubles from index 12 onward into joints 6..axisCount−1 and zeroes the rest up
    /// to index 11; joints 0..5 are untouched. For example, axisCount = 8 gives joints[6] = mat[12]
    /// and joints[7] = mat[13], with 8..11 set to 0. It always returns −2.
    /// </summary>
    internal static unsafe int FillJointTail(IxnoTec.ArmTypeG *arms, int no, TMatrix *mat, TJoint *jaold, TJoint *jatbl, TEnviron *env)
    {
        int axisCount = *(int*)((byte*)arms + no * 808 + 336);
        double* joints = (double*)jatbl;
        double* extra = (double*)mat + 12;
        for (int axis = 6; axis < axisCount; axis++)
            joints[axis] = extra[axis - 6];
        for (int axis = axisCount; axis < 12; axis++)
            joints[axis] = 0d;
        return -2;
    }

    internal static unsafe int NotSupportedTransformH(IxnoTec.ArmTypeH *arms, int no, TMatrix *mat, TJoint *jaold, TJoint *jatbl, TEnviron *env)
    {
        return -857;
    }

    /// <summary>
    /// Wraps the angle into (−π′, π′] by whole turns, where π′ is single-precision π, slightly
    /// above Math.PI. For example, 4.0 becomes about −2.283. NaN fails both comparisons and is
    /// returned unchanged.
    /// </summary>
    internal static double NormalizeAngle(double src)
    {
        double angle = src;
        while (angle > 3.1415927410125732 || angle <= -3.1415927410125732)
        {
            if (angle > 3.1415927410125732)
                angle = angle - 6.2831854820251465;
            else
                angle = angle + 6.2831854820251465;
        }
        return angle;
    }

    /// <summary>
    /// Position comes from source[0..2] and yaw from source[3]; source[4] and source[5] are
    /// ignored. The frame is a pure rotation about the third axis: for finite yaw, m[6..8] is (0,
    /// 0, 1) and m[3..5] is (−sin, cos, 0).
    /// </summary>
    internal static unsafe void zl3tomat(IxnoTec.TZL3Trans *trn, TMatrix *tran)
    {
        double* source = (double*)trn;
        double* m = (double*)tran;
        m[9] = source[0];
        m[10] = source[1];
        m[11] = source[2];
        double sinYaw = System.Math.Sin(source[3]);
        double cosYaw = System.Math.Cos(source[3]);
        m[5] = 0d;
        m[3] = -sinYaw;
        m[4] = cosYaw;
        m[6] = cosYaw * 0d;
        m[7] = sinYaw * 0d;
        m[8] = 1d;
        n_cross((TVector*)(m + 3), (TVector*)(m + 6), (TVector*)m);
    }

    /// <summary>
    /// Copies the position, then takes yaw from m[6..7] if they have length, otherwise from the
    /// second row. For a frame built by zl3tomat, m[6] and m[7] are zero, so the fallback receives
    /// (sin yaw, cos yaw). Slots 4 and 5 are cleared.
    /// </summary>
    internal static unsafe void matozl3(TMatrix *tran, IxnoTec.TZL3Trans *trn)
    {
        double* m = (double*)tran;
        double* target = (double*)trn;
        target[0] = m[9];
        target[1] = m[10];
        target[2] = m[11];
        if (SQRT(m[6] * m[6] + m[7] * m[7]) >= 1e-06)
            target[3] = ATAN2(m[7], m[6]);
        else
            target[3] = ATAN2(-m[3], m[4]);
        target[4] = 0d;
        target[5] = 0d;
    }

    /// <summary>
    /// An add_sub of 1 subtracts src2 and any other value adds it. Src2's first two components are
    /// rotated by src1's yaw before combining, while indices 2..5 are combined directly. It always
    /// returns 0.
    /// </summary>
    internal static unsafe int zl3_add_sub(IxnoTec.TZL3Trans *src1, IxnoTec.TZL3Trans *src2, IxnoTec.TZL3Trans *dst, int add_sub)
    {
        double* first = (double*)src1;
        double* second = (double*)src2;
        double* result = (double*)dst;
        double sign = add_sub == 1 ? -1d : 1d;
        double sinYaw = System.Math.Sin(first[3]);
        double cosYaw = System.Math.Cos(first[3]);
        // Computed before any write, so dst may share memory with src2. For example, yaw π/2, src1
        // at (1, 0) and src2 (1, 0) give (1, 1) when adding.
        double rotatedY = second[1] * cosYaw + second[0] * sinYaw;
        result[0] = (second[0] * cosYaw - second[1] * sinYaw) * sign + first[0];
        result[1] = rotatedY * sign + first[1];
        for (int k = 2; k < 6; k++)
            result[k] = second[k] * sign + first[k];
        return 0;
    }

    /// <summary>
    /// Shifts src by half turns until it is within π′/2 of ref, which keeps the axis direction but
    /// may flip its sense. For example, ref 0 and src 2.5 give about −0.642.
    /// </summary>
    internal static double rot_adj_180(double @ref, double src)
    {
        while (System.Math.Abs(@ref - src) > 1.5707963705062866)
        {
            if (src > @ref)
                src = src - 3.1415927410125732;
            else
                src = src + 3.1415927410125732;
        }
        return src;
    }

    /// <summary>
    /// Shifts src by whole turns until it is within π′ of ref, choosing the equivalent angle
    /// nearest ref. For example, ref 0 and src 4.0 give about −2.283.
    /// </summary>
    internal static double rot_adj_360(double @ref, double src)
    {
        while (System.Math.Abs(@ref - src) > 3.1415927410125732)
        {
            if (src > @ref)
                src = src - 6.2831854820251465;
            else
                src = src + 6.2831854820251465;
        }
        return src;
    }

    /// <summary>
    /// Copies all 12 joint values, rounding each through roundDbl with 7 digits, which is 6 decimal
    /// places. For example, 0.12345678 becomes 0.123457.
    /// </summary>
    internal static unsafe void copyTjoint(TJoint *src, TJoint *dst)
    {
        double* source = (double*)src;
        double* target = (double*)dst;
        for (int k = 0; k < 12; k++)
            target[k] = roundDbl(source[k], 7d);
    }

    /// <summary>
    /// Copies all 24 doubles with the same 6-decimal rounding.
    /// </summary>
    internal static unsafe void copyTMatrix(TMatrix *src, TMatrix *dst)
    {
        double* source = (double*)src;
        double* target = (double*)dst;
        for (int k = 0; k < 24; k++)
            target[k] = roundDbl(source[k], 7d);
    }

    /// <summary>
    /// Keeps digit − 1 decimal places and rounds halves away from zero by adding ±0.5 before
    /// truncating. For example, −0.125 with digit 3 gives −12.5 − 0.5 = −13, so −0.13. A digit
    /// outside 1..15 returns the input unchanged.
    /// </summary>
    internal static double roundDbl(double input, double digit)
    {
        if (digit < 1d || digit > 15d)
            return input;
        double scale = System.Math.Pow(10d, digit - 1d);
        double scaled = scale * input;
        if (input >= 0d)
            scaled = System.Math.Truncate(scaled + 0.5);
        else
            scaled = System.Math.Truncate(scaled - 0.5);
        return scaled / scale;
    }

    /// <summary>
    /// Leaves conf untouched.
    /// </summary>
    internal static unsafe void NoOpJointConfig(IxnoTec.ArmTypeJ *arms, int no, TJoint *joint, int *conf)
    {
    }

    /// <summary>
    /// Resets the LZS state. Every root and parent link is set to the value 4096, which
    /// UpdateLzsTree treats as "no node", then the counters are reset and the window is zeroed.
    /// </summary>
    internal static unsafe void InitLzsState(LzsMode.TLZS_data *state)
    {
        const short Nil = 4096;
        byte* data = (byte*)state;
        short* roots = (short*)(data + 24604);
        for (int k = 0; k < 256; k++)
            roots[k] = Nil;
        short* parents = (short*)(data + 22);
        for (int k = 0; k < 4096; k++)
            parents[k] = Nil;
        data[29233] = 0;
        *(short*)(data + 2) = 1;
        data[29251] = 1;
        *(short*)(data + 4) = 0;
        *(short*)(data + 6) = 4078;
        *(short*)(data + 8) = 0;
        *(int*)(data + 29256) = 0;
        *(int*)(data + 29252) = 0;
        *(short*)(data + 10) = 0;
        *(short*)(data + 25118) = 0;
        *(short*)(data + 25116) = 0;
        *(short*)(data + 18) = 0;
        *(short*)(data + 12) = 4078;
        // Zeroes the window bytes up to the count stored at offset 6, which was set to 4078 just
        // above.
        byte* window = data + 25120;
        int position = 0;
        do
        {
            window[position] = 0;
            position++;
        } while (position < *(short*)(data + 6));
    }

    /// <summary>
    /// Removes node p from the binary tree kept in the parent, left and right arrays. A node whose
    /// parent is Nil is not in the tree, so the call does nothing.
    /// </summary>
    internal static unsafe void UpdateLzsTree(LzsMode.TLZS_data *state, int p)
    {
        const short Nil = 4096;
        byte* data = (byte*)state;
        short* parent = (short*)(data + 22);
        short* left = (short*)(data + 8216);
        short* right = (short*)(data + 16410);
        if (parent[p] == Nil)
            return;
        // With at most one child, that child (possibly Nil) takes p's place. With two children,
        // p's in-order predecessor, the rightmost node of its left subtree, takes the place.
        short replacement;
        if (right[p] == Nil)
        {
            replacement = left[p];
        }
        else if (left[p] == Nil)
        {
            replacement = right[p];
        }
        else
        {
            replacement = left[p];
            // If the left child has no right child, it is the predecessor itself and keeps its own
            // left subtree.
            if (right[replacement] != Nil)
            {
                do
                {
                    replacement = right[replacement];
                } while (right[replacement] != Nil);
                // Detaches the predecessor by giving its left subtree to its parent's right link,
                // then lets it adopt p's left subtree.
                right[parent[replacement]] = left[replacement];
                parent[left[replacement]] = parent[replacement];
                left[replacement] = left[p];
                parent[left[p]] = replacement;
            }
            // The replacement always adopts p's right subtree in the two-child case.
            right[replacement] = right[p];
            parent[right[p]] = replacement;
        }
        parent[replacement] = parent[p];
        short owner = parent[p];
        // Re-points whichever link of the parent referred to p.
        if (right[owner] == p)
            right[owner] = replacement;
        else
            left[owner] = replacement;
        // Marks p as out of the tree, so a second removal returns early.
        parent[p] = Nil;
    }

    /// <summary>
    /// Appends one byte using three int fields: begin, end and the capacity limit. End is advanced
    /// by one in both branches.
    /// </summary>
    internal static unsafe void WriteBufferByte(std.StringBuffer2 *buffer, sbyte *_Val)
    {
        int* fields = (int*)buffer;
        uint address = (uint)_Val;
        uint last = (uint)fields[1];
        if (address < last && (uint)fields[0] <= address)
        {
            // When the source byte lies inside the buffer's own contents, its offset is saved. It
            // is then read at that offset from begin as re-read after ReserveBuffer, not through
            // the old pointer.
            uint offset = address - (uint)fields[0];
            if ((int)last == fields[2])
                ReserveBuffer(buffer, 1u);
            sbyte* target = (sbyte*)fields[1];
            if (target != null)
                *target = *(sbyte*)(fields[0] + (int)offset);
        }
        else
        {
            if ((int)last == fields[2])
                ReserveBuffer(buffer, 1u);
            sbyte* target = (sbyte*)fields[1];
            if (target != null)
                *target = *_Val;
        }
        fields[1] = fields[1] + 1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsRuntimeReady()
    {
        // Returns false only when the dllmain reason is 0 or 1 while the vcclrit reason equals
        // uint.MaxValue.
        if (__native_dllmain_reason == uint.MaxValue)
            return true;
        if (__native_vcclrit_reason != uint.MaxValue)
            return true;
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowNestedLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new h.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the" +
            " C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new h.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new h.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUnloadHandler(System.EventHandler handler)
    {
        h.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Guid ToGuid(_GUID *guid)
    {
        byte* bytes = (byte*)guid;
        // Reads 16 bytes as a uint, two ushorts and eight single bytes. The first three fields use
        // the machine's byte order.
        return new System.Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void *cookie)
    {
        // The cookie is not read, and the method always returns 0.
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldRunStartup()
    {
        // && binds tighter than ||. The result is true when per-process init exists and has not
        // run, or when native init exists, has not run, and the startup state is still
        // uninitialized.
        return HasPerProcessInit() && !PerProcessInitialized || HasNativeInit() && !NativeInitialized && (__native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStarted()
    {
        return HasEntered;
    }

    /// <summary>
    /// These reset methods each restore one shared status field to its starting value: 0, false or
    /// Uninitialized.
    /// </summary>
    internal static void ResetRetryCount()
    {
        RetryCount = 0;
    }

    internal static void ResetExitCode()
    {
        ExitCode = 0;
    }

    internal static void ResetIsInitialized()
    {
        IsInitialized = false;
    }

    internal static void ResetInitState()
    {
        InitState = h.Progress.State.Uninitialized;
    }

    internal static void ResetShutdownState()
    {
        ShutdownState = h.Progress.State.Uninitialized;
    }

    internal static void ResetUnloadState()
    {
        UnloadState = h.Progress.State.Uninitialized;
    }

    internal static void ResetStartupState()
    {
        StartupState = h.Progress.State.Uninitialized;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void OnAppDomainInitFailed(h.LanguageSupport *e)
    {
        // Stores the failure text on the handle before the call, then initializes the default
        // domain.
        SetSlotMessage((ModuleHandle2*)e, "The C++ module failed to load while attempting to initialize the default" +
            " appdomain.\n");
        InitializeDefaultDomain();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(h.LanguageSupport *e)
    {
        // Stores the failure text first, then registers OnDomainUnload as an unload handler.
        SetSlotMessage((ModuleHandle2*)e, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new System.EventHandler(OnDomainUnload));
    }

    [System.Security.SecurityCritical]
    internal static void AppExitCallback()
    {
        _app_exit_callback();
    }

    [System.Security.SecurityCritical]
    internal static unsafe int OnProcessExit(void *cookie)
    {
        // Runs the exit callback and clears the per-process flag. _cexit runs and the startup
        // state returns to uninitialized only if native init happened from the constructor.
        // NativeInitialized is cleared in every case, so ShouldRunStartup can report true again.
        _exit_callback();
        PerProcessInitialized = false;
        if (NativeInitializedFromConstructor)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            NativeInitializedFromConstructor = false;
        }
        NativeInitialized = false;
        return 0;
    }
}
