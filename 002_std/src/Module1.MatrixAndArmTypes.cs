/*
 * Geometry helpers and native-object plumbing for arm types, all working through raw pointers.
 * Matrices are read as flat doubles: rotation columns at 0–2, 3–5 and 6–8, with the third often
 * rebuilt from the cross product of the first two, and a translation at 9–11. The Euler
 * conversions put position in slots 0–2 and three angles in slots 3–5. Alongside these sit a
 * pivoting Gaussian solver, bounded C-string copy and compare, and angle wrapping. Each Create
 * function allocates a fixed byte size, runs a routine on it, and frees the block if that routine
 * throws. The remaining accessors read fields at fixed byte offsets and treat 32-bit ints as
 * addresses.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Matrix a, Matrix b, Matrix c
    internal static unsafe int matmul(TMatrix* a, TMatrix* b, TMatrix* c)
    {
        // Computes c = a·b for rotation-plus-translation matrices stored by column. c must not
        // overlap a or b, because elements of c are written before later lines read a and b again.
        double* ma = (double*)a;
        double* mb = (double*)b;
        double* mc = (double*)c;
        // The first two columns of c are a's rotation applied to b's first two columns.
        mc[0] = ma[0] * mb[0] + mb[1] * ma[3] + ma[6] * mb[2];  // (0,0)
        mc[1] = ma[4] * mb[1] + ma[1] * mb[0] + ma[7] * mb[2];  //(0,1)
        mc[2] = ma[2] * mb[0] + mb[1] * ma[5] + ma[8] * mb[2];
        mc[3] = mb[4] * ma[3] + ma[0] * mb[3] + ma[6] * mb[5];
        mc[4] = ma[1] * mb[3] + mb[4] * ma[4] + mb[5] * ma[7];
        double ny = mb[4] * ma[5] + ma[2] * mb[3] + ma[8] * mb[5];
        mc[5] = ny;
        // The third column is not multiplied out. It is the cross product of the two new columns,
        // which equals a·b's third column only when both rotations are orthonormal and
        // right-handed. Example: columns (1,0,0) and (0,1,0) give (0,0,1).
        mc[6] = mc[1] * ny - mc[4] * mc[2];
        mc[7] = mc[2] * mc[3] - mc[0] * mc[5];
        mc[8] = mc[4] * mc[0] - mc[1] * mc[3];
        // c's translation is a's rotation applied to b's translation, plus a's translation. The
        // method always returns 0.
        mc[9] = mb[10] * ma[3] + mb[9] * ma[0] + ma[6] * mb[11] + ma[9];
        mc[10] = mb[10] * ma[4] + mb[9] * ma[1] + mb[11] * ma[7] + ma[10];
        mc[11] = mb[10] * ma[5] + mb[9] * ma[2] + ma[8] * mb[11] + ma[11];
        return 0;
    }

    internal static unsafe int ComposeOrthonormalMatrix(TMatrix* a, TMatrix* b, TMatrix* c)
    {
        // Builds only the rotation part of a·b and scales its columns to unit length; c's
        // translation slots 9–11 are left as they were. Returns 0, or the first nonzero code from
        // vecnorm or n_cross, stopping at that point.
        double* ma = (double*)a;
        double* mb = (double*)b;
        double* mc = (double*)c;
        mc[0] = ma[0] * mb[0] + mb[1] * ma[3] + ma[6] * mb[2];  // (0,0)
        mc[1] = ma[4] * mb[1] + ma[1] * mb[0] + ma[7] * mb[2];  //(0,1)
        mc[2] = ma[2] * mb[0] + mb[1] * ma[5] + ma[8] * mb[2];
        // A first column whose squared length is under vecnorm's threshold gives -2, and columns
        // two and three are then left unwritten.
        int result = vecnorm((TVector*)c);
        if (result == 0)
        {
            double* ptr = mc + 3;
            ptr[0] = ma[0] * mb[3] + ma[3] * mb[4] + ma[6] * mb[5];
            mc[4] = ma[4] * mb[4] + ma[1] * mb[3] + mb[5] * ma[7];
            mc[5] = ma[2] * mb[3] + ma[5] * mb[4] + ma[8] * mb[5];
            // The second column is scaled to unit length on its own; it is not adjusted against
            // the first.
            result = vecnorm((TVector*)ptr);
            if (result == 0)
            {
                // The third column, at double 6, is the normalized cross product of the first two,
                // so the columns come out right-handed.
                result = n_cross((TVector*)c, (TVector*)ptr, (TVector*)(mc + 6));
            }
        }

        return result;
    }

    // source: mat
    // outp: xyzoat
    internal static unsafe int MatrixToEulerAngles(TMatrix* mat, double* xyzoat, [MarshalAs(UnmanagedType.U1)] bool byDeg)
    {
        int result;
        // Returns -1 without writing anything when either pointer is null.
        if (mat != null && xyzoat != null)
        {
            // Scale that turns ATAN2 results into degrees when byDeg is set; otherwise the angles
            // stay in radians.
            double num = (!byDeg) ? 1.0 : 57.29577951308232;
            double* m = (double*)mat;
            xyzoat[0] = m[9];
            xyzoat[1] = m[10];
            xyzoat[2] = m[11];
            // num3 is the length of the third column's x and y parts. Together with that column's
            // z part, m[8], it gives slot 4.
            double num2 = m[6] * m[6] + m[7] * m[7];
            double num3 = (!(num2 > 0.0)) ? 0.0 : Math.Sqrt(num2);
            xyzoat[4] = ATAN2(num3, m[8]) * num;
            // When num3 is below min_vlen, slot 5 is set to 0 and slot 3 is taken from the second
            // column's x and y instead.
            if (num3 >= min_vlen)
            {
                xyzoat[3] = ATAN2(m[7], m[6]) * num;
                xyzoat[5] = ATAN2(m[5], -m[2]) * num;
            }
            else
            {
                xyzoat[3] = ATAN2(-m[3], m[4]) * num;
                xyzoat[5] = 0.0;
            }
            result = 0;
        }
        else
        {
            result = -1;
        }

        return result;
    }

    internal static unsafe int EulerAnglesToMatrix(double* xyzoat, TMatrix* mat, [MarshalAs(UnmanagedType.U1)] bool byDeg)
    {
        int result;
        if (mat != null && xyzoat != null)
        {
            // Scale from degrees to radians when byDeg is set. Angle slots 3–5 are read in the
            // same order that MatrixToEulerAngles writes them.
            double num = (!byDeg) ? 1.0 : 0.017453292519943295;
            double* m = (double*)mat;
            m[9] = xyzoat[0];
            m[10] = xyzoat[1];
            m[11] = xyzoat[2];
            // Sines and cosines of the three angles: num2, num3 and num2p belong to slot 3; num4,
            // num5 and num4p to slot 4; num6, num7 and num6p to slot 5.
            double num2 = xyzoat[3] * num;
            double num3 = Math.Sin(num2);
            double num2p = Math.Cos(num2);
            double num4 = xyzoat[4] * num;
            double num5 = Math.Sin(num4);
            double num4p = Math.Cos(num4);
            double num6 = xyzoat[5] * num;
            double num7 = Math.Sin(num6);
            double num6p = Math.Cos(num6);
            double num8 = num7 * num4p;
            m[5] = num7 * num5;
            // The second column (doubles 3–5) and the third column (doubles 6–8) are filled
            // directly from the trig values.
            double* ptr3 = m + 3;
            ptr3[0] = -(num8 * num2p) - num6p * num3;
            m[4] = -(num8 * num3) + num6p * num2p;
            double* ptr5 = m + 6;
            ptr5[0] = num5 * num2p;
            m[7] = num5 * num3;
            m[8] = num4p;
            // The first column is the normalized cross product of the second and third, so the
            // return value is vecnorm's code. Example: all angles 0 give second column (0,1,0),
            // third (0,0,1) and first (1,0,0), which is the identity.
            result = n_cross((TVector*)ptr3, (TVector*)ptr5, (TVector*)mat);
        }
        else
        {
            result = -1;
        }

        return result;
    }

    internal static unsafe int n_cross(TVector* a, TVector* b, TVector* c)
    {
        // Writes c = a × b, then scales it to unit length and returns vecnorm's code: 0, or -2 for
        // a near-zero product, which is left unscaled. c must not overlap a or b, since c's first
        // element is written before a[0] and b[0] are read.
        double* va = (double*)a;
        double* vb = (double*)b;
        double* vc = (double*)c;
        vc[0] = vb[2] * va[1] - vb[1] * va[2];
        vc[1] = vb[0] * va[2] - va[0] * vb[2];
        vc[2] = va[0] * vb[1] - vb[0] * va[1];
        return vecnorm(c);
    }

    internal static unsafe int cross(TVector* a, TVector* b, TVector* c)
    {
        // Same product as n_cross but without scaling. Returns -999 when the squared length is
        // below min_vlen, otherwise 0; c is written in both cases.
        double* va = (double*)a;
        double* vb = (double*)b;
        double* vc = (double*)c;
        vc[0] = vb[2] * va[1] - vb[1] * va[2];
        vc[1] = vb[0] * va[2] - va[0] * vb[2];
        double ny = va[0] * vb[1] - vb[0] * va[1];
        vc[2] = ny;
        return (vc[0] * vc[0] + vc[1] * vc[1] + ny * ny < min_vlen) ? -999 : 0;
    }

    internal static unsafe int vecnorm(TVector* c)
    {
        int result;
        double* v = (double*)c;
        // A vector whose squared length is under about 1e-6 is left unchanged and gives -2.
        // Otherwise each component is divided by the length. Example: (3,4,0) has squared length
        // 25 and length 5, and becomes (0.6,0.8,0).
        double num = v[0] * v[0] + v[1] * v[1] + v[2] * v[2];
        if (num < 9.999999974752427E-07)
        {
            result = -2;
        }
        else
        {
            double num2 = (!(num > 0.0)) ? 0.0 : Math.Sqrt(num);
            double num3 = 1.0 / num2;
            v[0] = v[0] * num3;
            v[1] = num3 * v[1];
            v[2] = v[2] * num3;
            result = 0;
        }

        return result;
    }

    internal static unsafe void CopyMatrix(TMatrix* aa, TMatrix* bb)
    {
        // Copies 24 doubles from aa to bb in three passes of eight, more than the 12 that matmul
        // uses.
        double* source = (double*)aa;
        double* target = (double*)bb;
        for (int index = 3; index > 0; index += -1)
        {
            target[0] = source[0];
            target[1] = source[1];
            target[2] = source[2];
            target[3] = source[3];
            target[4] = source[4];
            target[5] = source[5];
            target[6] = source[6];
            target[7] = source[7];
            target += 8;
            source += 8;
        }
    }

    internal static unsafe void mattoeur(TMatrix* tran, EulerAngles* euang)
    {
        // Copies doubles 12–23 of tran into doubles 6–17 of euang in two passes of six, before
        // slots 0–5 are filled.
        double* ptr = (double*)tran + 12;
        double* target = (double*)euang + 6;
        for (int i = 2; i > 0; i += -1)
        {
            target[0] = ptr[0];
            target[1] = ptr[1];
            target[2] = ptr[2];
            target[3] = ptr[3];
            target[4] = ptr[4];
            target[5] = ptr[5];
            ptr += 6;
            target += 6;
        }
        // Slots 0–5 repeat MatrixToEulerAngles in radians, with no null check and no return code.
        double* m = (double*)tran;
        double* e = (double*)euang;
        e[0] = m[9];
        e[1] = m[10];
        e[2] = m[11];
        double num = m[6] * m[6] + m[7] * m[7];
        double num2 = (!(num > 0.0)) ? 0.0 : Math.Sqrt(num);
        e[4] = ATAN2(num2, m[8]);
        if (num2 >= min_vlen)
        {
            e[3] = ATAN2(m[7], m[6]);
            e[5] = ATAN2(m[5], -m[2]);
        }
        else
        {
            e[3] = ATAN2(-m[3], m[4]);
            e[5] = 0.0;
        }
    }

    internal static unsafe void transpose(TMatrix* bb, TMatrix* bt)
    {
        // Writes the transpose of the 3×3 rotation only; bt's translation is not touched, and
        // nothing happens if either pointer is null. bt must differ from bb, or the swapped pairs
        // would read values that are already overwritten.
        if (bt != null && bb != null)
        {
            double* source = (double*)bb;
            double* target = (double*)bt;
            target[0] = source[0];
            target[1] = source[3];
            target[2] = source[6];
            target[3] = source[1];
            target[4] = source[4];
            target[5] = source[7];
            target[6] = source[2];
            target[7] = source[5];
            target[8] = source[8];
        }
    }

    internal static unsafe double DotProduct(TVector* a, TVector* b)
    {
        double* va = (double*)a;
        double* vb = (double*)b;
        return va[1] * vb[1] + va[0] * vb[0] + va[2] * vb[2];
    }

    internal static unsafe double vec_len(TVector* c)
    {
        double* v = (double*)c;
        double num = v[0] * v[0] + v[1] * v[1] + v[2] * v[2];
        // A zero vector gives 0 without calling Math.Sqrt.
        double result = (!(num > 0.0)) ? 0.0 : Math.Sqrt(num);
        return result;
    }

    internal static unsafe void Gaus_elim_pivot(double* a, double* x, double* b, int n)
    {
        // Pass 1: for each row in turn, finds the largest absolute value in that column, from the
        // diagonal down, in the unreduced matrix, then swaps that row and its b entry up. a is n×n
        // in row-major order, a and b are changed in place, and n must be at least 1.
        int row = 0;
        if (0 < n)
        {
            do
            {
                double maxAbs = Math.Abs(a[row * n + row]);
                int pivotRow = row;
                int candidate = row + 1;
                if (row + 1 < n)
                {
                    do
                    {
                        double value = Math.Abs(a[candidate * n + row]);
                        // The comparison is strict, so among equal magnitudes the earliest row is
                        // kept.
                        if (value > maxAbs)
                        {
                            maxAbs = value;
                            pivotRow = candidate;
                        }
                        candidate++;
                    }
                    while (candidate < n);
                    if (pivotRow != row)
                    {
                        double* pivotPtr = a + pivotRow * n;
                        double* rowPtr = a + row * n;
                        int count = n;
                        do
                        {
                            double swap = *rowPtr;
                            *rowPtr = *pivotPtr;
                            *pivotPtr = swap;
                            rowPtr++;
                            pivotPtr++;
                            count--;
                        }
                        while (count != 0);
                        double swapB = b[pivotRow];
                        b[pivotRow] = b[row];
                        b[row] = swapB;
                    }
                }

                row++;
            }
            while (row < n);
        }

        // Pass 2: forward elimination. Before each step the row with the largest absolute value in
        // the column, among the rows not yet used, is swapped onto the diagonal. Each pivot row is
        // divided through by its pivot, and its multiple is subtracted from every row below. Only a
        // singular matrix leaves a zero pivot, which gives infinities or NaN; no error is raised.
        if (0 < n - 1)
        {
            int step = 1;
            do
            {
                int prev = step - 1;
                SwapPivotRow(a, b, n, prev);
                double pivot = a[prev * n + prev];
                if (step < n)
                {
                    int col = step;
                    do
                    {
                        // Only the columns right of the pivot are divided. The diagonal and the
                        // entries below it keep stale values, which back substitution never reads.
                        a[prev * n + col] = a[prev * n + col] / pivot;
                        col++;
                    }
                    while (col < n);
                }

                b[prev] = b[prev] / pivot;
                int current = step;
                if (step < n)
                {
                    do
                    {
                        // factor is the current row's entry under the pivot; subtracting factor
                        // times the divided pivot row clears that column in effect.
                        double factor = a[current * n + prev];
                        int col = step;
                        do
                        {
                            a[current * n + col] = a[current * n + col] - a[prev * n + col] * factor;
                            col++;
                        }
                        while (col < n);
                        b[current] = b[current] - b[prev] * factor;
                        current++;
                    }
                    while (current < n);
                }

                step++;
            }
            while (step - 1 < n - 1);
        }

        // Back substitution. The last row was never divided by its pivot, so it is divided here at
        // flat index (n+1)·last, its diagonal. Rows above were divided, so each x is b minus the
        // known terms. Example: a = [[0,2],[1,1]] and b = [4,3] are swapped to [[1,1],[0,2]] and
        // [3,4]; then x[1] = 4/2 = 2 and x[0] = 3 - 1·2 = 1.
        int last = n - 1;
        x[last] = b[last] / a[(n + 1) * last];
        int index = n - 2;
        if (index >= 0)
        {
            do
            {
                double sum = b[index];
                int col = index + 1;
                if (col < n)
                {
                    do
                    {
                        sum = sum - x[col] * a[index * n + col];
                        col++;
                    }
                    while (col < n);
                }

                x[index] = sum;
                index--;
            }
            while (index >= 0);
        }
    }

    // Brings the row with the largest absolute value in column row, among rows row..n-1 of the
    // current (partly eliminated) matrix, onto the diagonal. b is swapped with its row.
    private static unsafe void SwapPivotRow(double* a, double* b, int n, int row)
    {
        int pivotRow = row;
        double maxAbs = Math.Abs(a[row * n + row]);
        for (int candidate = row + 1; candidate < n; candidate++)
        {
            double value = Math.Abs(a[candidate * n + row]);
            if (value > maxAbs)
            {
                maxAbs = value;
                pivotRow = candidate;
            }
        }

        if (pivotRow != row)
        {
            // All n columns are swapped, including ones already eliminated, so each row stays
            // whole.
            for (int col = 0; col < n; col++)
            {
                double swap = a[row * n + col];
                a[row * n + col] = a[pivotRow * n + col];
                a[pivotRow * n + col] = swap;
            }

            double swapB = b[pivotRow];
            b[pivotRow] = b[row];
            b[row] = swapB;
        }
    }

    internal static unsafe uint CopyBoundedString(sbyte* dest, sbyte* src, uint sz)
    {
        uint result;
        // With sz of 0, nothing is written, not even a terminator, and 0 is returned.
        if (sz == 0u)
        {
            result = 0u;
        }
        else
        {
            uint num = 0u;
            // At most sz-1 bytes are copied so that the terminator always fits. The copy stops
            // early at src's NUL.
            uint num2 = sz - 1u;
            while (num < num2)
            {
                sbyte b = src[num];
                if (b == 0)
                {
                    break;
                }

                *dest = b;
                dest++;
                num++;
            }

            *dest = 0;
            // Returns the count copied, not counting the terminator. Example: a six-character src
            // with sz 4 copies three bytes, writes a NUL and returns 3.
            result = num;
        }

        return result;
    }

    internal static unsafe int CompareStringsIgnoreCase(sbyte* s1, sbyte* s2, uint sz)
    {
        // Walks both strings for at most sz bytes, comparing toupper of each byte read as
        // unsigned. It stops at the first NUL in either string or at the first difference.
        if (sz > 0u)
        {
            do
            {
                sbyte b = *s1;
                if (b == 0 || *s2 == 0 || toupper((byte)b) != toupper((byte)*s2))
                {
                    break;
                }

                s1++;
                s2++;
                sz = sz - 1u;
            }
            while (sz > 0u);
        }

        // If all sz bytes matched, the result is 0. Otherwise it is the difference of toupper at
        // the stopping position, so strings that end together give toupper(0) - toupper(0).
        int result = sz == 0u ? 0 : toupper((byte)*s1) - toupper((byte)*s2);
        return result;
    }

    internal static unsafe void DestroyArmTypeA(IxnoTec.ArmTypeA* a)
    {
        // Each Destroy function casts its pointer to CArmImpl and passes it to cfh; none of them
        // checks for null.
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeB(sbyte* nm)
    {
        // Allocates 1512 bytes with @new, runs cdh on the block with nm, and returns cdh's result
        // as a CArmImpl. A null allocation returns null without calling cdh. If cdh throws, the
        // block is freed with delete and the exception is rethrown, so the caller owns memory only
        // on success.
        IxnoTec.ArmTypeB* ptr = (IxnoTec.ArmTypeB*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeB*)cdh(ptr, nm)) : ((IxnoTec.ArmTypeB*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeB(IxnoTec.ArmTypeB* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeC(sbyte* nm)
    {
        // Same pattern as CreateArmTypeB, using a 6360-byte block and cdl.
        IxnoTec.ArmTypeC* ptr = (IxnoTec.ArmTypeC*)@new(6360u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeC*)cdl(ptr, nm)) : ((IxnoTec.ArmTypeC*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeC(IxnoTec.ArmTypeC* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeD(sbyte* nm)
    {
        // Same pattern using a 1488-byte block and cdp; types E and G through J also use 1488
        // bytes.
        IxnoTec.ArmTypeD* ptr = (IxnoTec.ArmTypeD*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeD*)cdp(ptr, nm)) : ((IxnoTec.ArmTypeD*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeD(IxnoTec.ArmTypeD* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeE(sbyte* nm)
    {
        IxnoTec.ArmTypeE* ptr = (IxnoTec.ArmTypeE*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            // cdt runs on the block here; freeing on a throw works as in the other Create
            // functions.
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeE*)cdt(ptr, nm)) : ((IxnoTec.ArmTypeE*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeE(IxnoTec.ArmTypeE* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArmTypeF(IxnoTec.ArmTypeF* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeG(sbyte* nm)
    {
        IxnoTec.ArmTypeG* ptr = (IxnoTec.ArmTypeG*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeG*)cea(ptr, nm)) : ((IxnoTec.ArmTypeG*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeG(IxnoTec.ArmTypeG* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeH(sbyte* nm)
    {
        IxnoTec.ArmTypeH* ptr = (IxnoTec.ArmTypeH*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeH*)cee(ptr, nm)) : ((IxnoTec.ArmTypeH*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeH(IxnoTec.ArmTypeH* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeI(sbyte* nm)
    {
        IxnoTec.ArmTypeI* ptr = (IxnoTec.ArmTypeI*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeI*)cei(ptr, nm)) : ((IxnoTec.ArmTypeI*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeI(IxnoTec.ArmTypeI* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeJ(sbyte* nm)
    {
        IxnoTec.ArmTypeJ* ptr = (IxnoTec.ArmTypeJ*)@new(1488u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeJ*)cem(ptr, nm)) : ((IxnoTec.ArmTypeJ*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void DestroyArmTypeJ(IxnoTec.ArmTypeJ* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArm(IxnoTec.Arm* a)
    {
        // The untyped Arm is released through ces after a cast to boost.ArmHandle, not through cfh
        // like the typed arms.
        ces((boost.ArmHandle*)a);
    }

    internal static unsafe IxnoTec.CTrans* GetTransformA(IxnoTec.Arm* a)
    {
        // The first 32-bit int of Arm is read as an address, and the transform lies 976 bytes past
        // it. This layout assumes 4-byte pointers.
        return (IxnoTec.CTrans*)(*(int*)a + 976);
    }

    internal static unsafe IxnoTec.CTrans* GetTransformB(IxnoTec.Arm* a)
    {
        // The second transform lies 1184 bytes past the same address.
        return (IxnoTec.CTrans*)(*(int*)a + 1184);
    }

    internal static unsafe void SetTransformA(IxnoTec.Arm* a, IxnoTec.CTrans* t)
    {
        // Uses the same 976 offset as GetTransformA and passes that address with t to bpp. Getter
        // and setter offsets must change together.
        bpp((IxnoTec.CTrans*)(*(int*)a + 976), t);
    }

    internal static unsafe void SetTransformB(IxnoTec.Arm* a, IxnoTec.CTrans* b)
    {
        bpp((IxnoTec.CTrans*)(*(int*)a + 1184), b);
    }

    internal static unsafe IxnoTec.CLinkLen* GetLinkLengths(IxnoTec.CArmImpl* a, int no)
    {
        // Picks record no, with records 808 bytes apart from the start of a. Its six floats at
        // bytes 8–28 are widened to doubles, then the double at byte 48 is copied.
        byte* ptr = (byte*)a + no * 808;
        // Results go into a scratch area 1392 bytes into a. The returned pointer therefore points
        // inside a, and each call overwrites the last result, so copy it before calling again.
        double* ptr2 = (double*)((byte*)a + 1392);
        ptr2[0] = *(float*)(ptr + 8);
        ptr2[1] = *(float*)(ptr + 12);
        ptr2[2] = *(float*)(ptr + 16);
        ptr2[3] = *(float*)(ptr + 20);
        ptr2[4] = *(float*)(ptr + 24);
        ptr2[5] = *(float*)(ptr + 28);
        ptr2[6] = *(double*)(ptr + 48);
        return (IxnoTec.CLinkLen*)ptr2;
    }

    internal static unsafe void NormalizeAngleNear(double* a, double* b)
    {
        double num;
        for (; ; )
        {
            // Moves *a by about 2π at a time until it is within about π of *b; *b is never
            // changed. Example: *a = 7 and *b = 0 give 7 - 6.283 = 0.717. Large gaps take one pass
            // for each turn.
            num = *a - *b;
            if (num < 0.0)
            {
                num = 0.0 - num;
            }

            if (!(num > 3.1415927410125732))
            {
                break;
            }

            if (*a > *b)
            {
                *a -= 6.2831854820251465;
            }
            else
            {
                *a += 6.2831854820251465;
            }
        }
    }

    /// <summary>
    /// By-value form of NormalizeAngleNear: returns ang shifted by whole turns of about 2π to lie
    /// within about π of refang. For example, -4 near 0 becomes about 2.283.
    /// </summary>
    internal static double WrapAngleNear(double ang, double refang)
    {
        double num;
        for (; ; )
        {
            num = ang - refang;
            if (num < 0.0)
            {
                num = 0.0 - num;
            }

            if (!(num > 3.1415927410125732))
            {
                break;
            }

            if (ang > refang)
            {
                ang -= 6.2831854820251465;
            }
            else
            {
                ang += 6.2831854820251465;
            }
        }

        return ang;
    }

    internal static unsafe void ClampAngleToRange(double* angle, double hi, double lo)
    {
        // Shifts by at most one turn: below lo - ard adds about 2π, above hi + ard subtracts it,
        // and otherwise nothing changes. hi comes before lo in the parameters, and an angle more
        // than a turn out of range stays out.
        if (*angle < lo - ard)
        {
            *angle += 6.2831854820251465;
        }
        else if (*angle > ard + hi)
        {
            *angle -= 6.2831854820251465;
        }
    }

    internal static unsafe std.IndexField* ReadIndexField(std.IndexSource* a, std.IndexField* b)
    {
        *(int*)b = *((int*)a + 1);
        return b;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeK(sbyte* nm)
    {
        // Types K through P each use a 1512-byte block with their own routine, chk through chp,
        // and free it on a throw.
        IxnoTec.ArmTypeK* ptr = (IxnoTec.ArmTypeK*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeK*)chk(ptr, nm)) : ((IxnoTec.ArmTypeK*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeL(sbyte* nm)
    {
        IxnoTec.ArmTypeL* ptr = (IxnoTec.ArmTypeL*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeL*)chl(ptr, nm)) : ((IxnoTec.ArmTypeL*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeM(sbyte* nm)
    {
        IxnoTec.ArmTypeM* ptr = (IxnoTec.ArmTypeM*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeM*)chm(ptr, nm)) : ((IxnoTec.ArmTypeM*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeN(sbyte* nm)
    {
        IxnoTec.ArmTypeN* ptr = (IxnoTec.ArmTypeN*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeN*)chn(ptr, nm)) : ((IxnoTec.ArmTypeN*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeO(sbyte* nm)
    {
        IxnoTec.ArmTypeO* ptr = (IxnoTec.ArmTypeO*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeO*)cho(ptr, nm)) : ((IxnoTec.ArmTypeO*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe IxnoTec.CArmImpl* CreateArmTypeP(sbyte* nm)
    {
        IxnoTec.ArmTypeP* ptr = (IxnoTec.ArmTypeP*)@new(1512u);
        IxnoTec.CArmImpl* ptr2;
        try
        {
            ptr2 = (IxnoTec.CArmImpl*)((ptr != null) ? ((IxnoTec.ArmTypeP*)chp(ptr, nm)) : ((IxnoTec.ArmTypeP*)null));
        }
        catch
        {
            delete((void*)ptr);
            throw;
        }

        return ptr2;
    }

    internal static unsafe void ResetStringBuffer(std.StringBuffer* a)
    {
        // Layout shared with IsStringLess: data at offset 0, a length int at 16 and a capacity int
        // at 20. A capacity of 16 or more means the first four bytes hold a heap pointer, which is
        // freed here. The buffer is then left with capacity 15, length 0 and a NUL first byte.
        int* ptr = (int*)((byte*)a + 20);
        if (16u <= (uint)*ptr)
        {
            delete((void*)*(int*)a);
        }

        *ptr = 15;
        *(int*)((byte*)a + 16) = 0;
        *(sbyte*)a = 0;
    }

    internal static unsafe std.NativeString* GetNodeValue(std.jf._Node* _Pnode)
    {
        // The node's stored string starts 12 bytes into the node.
        return (std.NativeString*)((byte*)_Pnode + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringLess(std.StringLessComparer* a, std.NativeString* _Left, std.NativeString* _Right)
    {
        // Takes _Right's length and its character pointer, inline or on the heap, using the same
        // capacity test as ResetStringBuffer.
        uint num = (uint)*(int*)((byte*)_Right + 16);
        sbyte* ptr;
        if (16u <= (uint)*(int*)((byte*)_Right + 20))
        {
            ptr = (sbyte*)*(int*)_Right;
        }
        else
        {
            ptr = (sbyte*)_Right;
        }

        // _Left is less when cca returns a negative value, given _Left, start 0, _Left's length,
        // and _Right's data and length.
        return cca(_Left, 0u, (uint)*(int*)((byte*)_Left + 16), ptr, num) < 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualHandle(std.Handle* a, std.Handle* _Right)
    {
        // Equal when the first 32-bit ints of both handles match.
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe std.jf._Node* GetHeadNode(std.TreeHead* a)
    {
        // The first 32-bit int of the tree head is read as the address of the head node.
        return (std.jf._Node*)*(int*)a;
    }

    internal static unsafe void DestroyArmTypeQ(IxnoTec.ArmTypeQ* a)
    {
        // Types Q through U are destroyed through cfh like the other typed arms.
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArmTypeR(IxnoTec.ArmTypeR* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArmTypeS(IxnoTec.ArmTypeS* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArmTypeT(IxnoTec.ArmTypeT* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }

    internal static unsafe void DestroyArmTypeU(IxnoTec.ArmTypeU* a)
    {
        cfh((IxnoTec.CArmImpl*)a);
    }
}
