/*
 * Low-level helpers that work on native objects through raw 32-bit pointers and fixed byte
 * offsets. They cover teardown wrappers for the arm kinematics objects, link and flag accessors
 * for binary-tree nodes with color and nil bytes, iterators and end lookups for those trees, and
 * cleanup for inline-or-heap strings and three-pointer byte buffers. They also supply degree-based
 * trig, flex lexer hooks, and the math for one arm model: a closed-form forward solution, cubic
 * and quartic root finders, angle wrapping and decoding of configuration bits. Each offset used
 * here must match the layout of the native object passed in. root4 relies on root3 for its
 * resolvent cubic and on choice_jt3 to pick the final root.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// This and every other DestroyArm* method casts its typed arm pointer to CArmImpl and passes
    /// it to cfh. All these arm types therefore share one teardown path and must begin with the
    /// CArmImpl layout.
    /// </summary>
    internal static unsafe void DestroyArmHt(IxnoTec.ht* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHu(IxnoTec.hu* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHv(IxnoTec.hv* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHw(IxnoTec.hw* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHx(IxnoTec.hx* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHy(IxnoTec.hy* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmHz(IxnoTec.hz* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeK(IxnoTec.ArmTypeK* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeL(IxnoTec.ArmTypeL* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeM(IxnoTec.ArmTypeM* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeN(IxnoTec.ArmTypeN* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeO(IxnoTec.ArmTypeO* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIh(IxnoTec.ih* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIi(IxnoTec.ii* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIj(IxnoTec.ij* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIk(IxnoTec.ik* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIl(IxnoTec.il* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmTypeP(IxnoTec.ArmTypeP* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIo(IxnoTec.io* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIp(IxnoTec.ip* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIq(IxnoTec.iq* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIr(IxnoTec.ir* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIt(IxnoTec.it* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIu(IxnoTec.iu* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIv(IxnoTec.iv* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIw(IxnoTec.iw* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIx(IxnoTec.ix* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    internal static unsafe void DestroyArmIy(IxnoTec.iy* arm)
    {
        cfh((IxnoTec.CArmImpl*)arm);
    }

    /// <summary>
    /// Reads the node pointer stored at offset 4 of the tree. It then returns the address of that
    /// node's field at offset 4, which GetNodeParentJf treats as the parent link. The caller gets a
    /// slot it can read or overwrite, not a copy.
    /// </summary>
    internal static unsafe std.jf._Node** GetRootIndexSource(std.IndexSource* tree)
    {
        return (std.jf._Node**)(*(int*)((nint)tree + 4) + 4);
    }

    /// <summary>
    /// For jf nodes the left, parent and right links sit at offsets 0, 4 and 8, and the color and
    /// nil bytes sit at 44 and 45. The node accessors below return pointers to these places so
    /// callers can assign through them.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorJf(std.jf._Node* node)
    {
        return (sbyte*)((nint)node + 44);
    }

    internal static unsafe sbyte* GetNodeIsNilJf(std.jf._Node* node)
    {
        return (sbyte*)((nint)node + 45);
    }

    internal static unsafe std.jf._Node** GetNodeLeftJf(std.jf._Node* node)
    {
        return (std.jf._Node**)node;
    }

    internal static unsafe std.jf._Node** GetNodeParentJf(std.jf._Node* node)
    {
        return (std.jf._Node**)((nint)node + 4);
    }

    internal static unsafe std.jf._Node** GetNodeRightJf(std.jf._Node* node)
    {
        return (std.jf._Node**)((nint)node + 8);
    }

    /// <summary>
    /// The allocator and count arguments are ignored. Each node is released with a single delete.
    /// </summary>
    internal static unsafe void FreeNodeJf(std.jh* allocator, std.jf._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Runs cks on the handle as a tree head and returns the same pointer, so the call can be
    /// chained.
    /// </summary>
    internal static unsafe std.Handle* InitHandle(std.Handle* handle)
    {
        cks((std.TreeHead*)handle);
        return handle;
    }

    internal static unsafe std.NativeString* AsNativeString(std.iz* value)
    {
        return (std.NativeString*)value;
    }

    internal static unsafe void SwapBytes(sbyte* left, sbyte* right)
    {
        sbyte temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// A capacity word of 16 or more at offset 20 means the first word holds a heap pointer, which
    /// is deleted. The string is then reset to capacity 15, length 0 (offset 16) and a zero first
    /// byte, so destroying it a second time does not delete again.
    /// </summary>
    internal static unsafe void DestroyStringIz(std.NativeCopyNoOpFive* allocator, std.iz* dest)
    {
        int* capacity = (int*)((nint)dest + 20);
        if (16u <= (uint)(*capacity))
        {
            delete((void*)*(int*)dest);
        }
        *capacity = 15;
        *(int*)((nint)dest + 16) = 0;
        *(sbyte*)dest = 0;
    }

    internal static unsafe std.Handle* ClearHandle(std.Handle* handle)
    {
        cla((std.TreeHead*)handle);
        return handle;
    }

    /// <summary>
    /// Always returns null, whatever the counter and type are.
    /// </summary>
    internal static unsafe void* GetDeleter(boost.detail.jj* counter, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Returning 1 follows the flex convention of reporting that no further input follows the
    /// current end of file.
    /// </summary>
    internal static unsafe int LexerWrap(yyFlexLexer* lexer)
    {
        return 1;
    }

    /// <summary>
    /// Multiplies by pi/180 to turn degrees into radians before calling Math.Sin. For example,
    /// SinDeg(30) gives 0.5 up to rounding.
    /// </summary>
    internal static double SinDeg(double x)
    {
        return Math.Sin(x * 0.017453292519943295);
    }

    internal static double CosDeg(double x)
    {
        return Math.Cos(x * 0.017453292519943295);
    }

    /// <summary>
    /// The radian result is scaled by 180/pi. For example, AtanDeg(1) gives 45 and Atan2Deg(1, -1)
    /// gives 135.
    /// </summary>
    internal static double AtanDeg(double x)
    {
        return Math.Atan(x) * 57.29577951308232;
    }

    internal static double Atan2Deg(double y, double x)
    {
        return Math.Atan2(y, x) * 57.29577951308232;
    }

    /// <summary>
    /// The cast to int truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
    /// </summary>
    internal static double Truncate(double x)
    {
        return (int)x;
    }

    /// <summary>
    /// Picks between two instruction values from the first non-blank character of a text.
    /// </summary>
    internal static unsafe int select_JL(sbyte* text, int j_inst, int l_inst)
    {
        // Only spaces and tabs are skipped. Other whitespace counts as the first character.
        while (*text == ' ' || *text == '\t')
        {
            text++;
        }
        // The test ignores case, so both "J" and " j..." return j_inst. Any other first character
        // returns l_inst, and so does an empty or all-blank text, because the terminator is not
        // 'J'.
        if (toupper(*text) == 'J')
        {
            return j_inst;
        }
        return l_inst;
    }

    /// <summary>
    /// Sends the buffer to the stream object whose pointer is stored at offset 36 of the lexer.
    /// </summary>
    internal static unsafe void LexerOutput(yyFlexLexer* lexer, sbyte* buf, int size)
    {
        dft((std.bf*)*(int*)((nint)lexer + 36), buf, size);
    }

    /// <summary>
    /// Both map destructors cast to the matching tree type and delegate, to cnc here and to cnf
    /// below.
    /// </summary>
    internal static unsafe void DestroyKb(IxnoTec.kb* map)
    {
        cnc((std.kh*)map);
    }

    internal static unsafe void DestroyKc(IxnoTec.kc* map)
    {
        cnf((std.ki*)map);
    }

    /// <summary>
    /// Builds the implementation object on the heap and stores its pointer in the first word of the
    /// CAsVar wrapper. DestroyAsVar undoes this.
    /// </summary>
    internal static unsafe IxnoTec.CAsVar* ConstructAsVar(IxnoTec.CAsVar* asVar)
    {
        // Allocates 52 bytes. If the allocation yields null, cmq is skipped and a null
        // implementation pointer is stored.
        IxnoTec.CAsVarImp* memory = (IxnoTec.CAsVarImp*)@new(52u);
        bool constructed = false;
        IxnoTec.CAsVarImp* impl;
        try
        {
            if (memory != null)
            {
                impl = cmq(memory);
            }
            else
            {
                impl = null;
            }
            constructed = true;
        }
        finally
        {
            // constructed stays false only if cmq throws. In that case the raw block is deleted
            // before the exception leaves the method, so nothing leaks.
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        *(int*)asVar = (int)impl;
        return asVar;
    }

    /// <summary>
    /// A null implementation pointer is allowed and does nothing. Otherwise cmr runs on the object
    /// before its memory is deleted.
    /// </summary>
    internal static unsafe void DestroyAsVar(IxnoTec.CAsVar* asVar)
    {
        IxnoTec.CAsVarImp* impl = (IxnoTec.CAsVarImp*)*(int*)asVar;
        if (impl != null)
        {
            cmr(impl);
            delete((void*)impl);
        }
    }

    /// <summary>
    /// Copies the pointer at offset 4 of the tree, the same word the GetRoot helpers start from,
    /// into the iterator and returns the iterator. GetEndKi and GetEndKj do the same for their
    /// trees.
    /// </summary>
    internal static unsafe std.kk* GetEndKh(std.kh* tree, std.kk* result)
    {
        *(int*)result = *(int*)((nint)tree + 4);
        return result;
    }

    /// <summary>
    /// Deletes the pointer held in the second word of the holder. The holder itself is not freed
    /// and its word is not cleared.
    /// </summary>
    internal static unsafe void FreeKl(std.kl* holder)
    {
        delete((void*)*(int*)((nint)holder + 4));
    }

    internal static unsafe std.km* GetEndKi(std.ki* tree, std.km* result)
    {
        *(int*)result = *(int*)((nint)tree + 4);
        return result;
    }

    internal static unsafe void FreeKn(std.kn* holder)
    {
        delete((void*)*(int*)((nint)holder + 4));
    }

    internal static unsafe std.ko* GetEndKj(std.kj* tree, std.ko* result)
    {
        *(int*)result = *(int*)((nint)tree + 4);
        return result;
    }

    internal static unsafe void FreeKp(std.kp* holder)
    {
        delete((void*)*(int*)((nint)holder + 4));
    }

    /// <summary>
    /// Two iterators count as equal when their first words, the node pointers, are identical. Nodes
    /// are not compared by content.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsJy(std.jy* left, std.jy* right)
    {
        return *(int*)left == *(int*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsJz(std.jz* left, std.jz* right)
    {
        return *(int*)left == *(int*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsKa(std.ka* left, std.ka* right)
    {
        return *(int*)left == *(int*)right;
    }

    /// <summary>
    /// Same reset as DestroyStringIz: heap storage is freed only when the capacity word is 16 or
    /// more, and then the string goes back to capacity 15 and length 0.
    /// </summary>
    internal static unsafe void DestroyStringKs(std.ks* text)
    {
        int* capacity = (int*)((nint)text + 20);
        if (16u <= (uint)(*capacity))
        {
            delete((void*)*(int*)text);
        }
        *capacity = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }

    /// <summary>
    /// In kw nodes the key string starts at offset 16, after the three links. GetNodeValueKw
    /// returns the same address, so the stored value begins with its key. lb and lg nodes start
    /// theirs at offset 12.
    /// </summary>
    internal static unsafe std.NativeString* GetNodeKeyKw(std.kw._Node* node)
    {
        return (std.NativeString*)((nint)node + 16);
    }

    internal static unsafe void FreeNodeKw(std.kx* allocator, std.kw._Node* node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe std.NativeString* GetNodeKeyLb(std.lb._Node* node)
    {
        return (std.NativeString*)((nint)node + 12);
    }

    internal static unsafe void FreeNodeLb(std.lc* allocator, std.lb._Node* node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe std.NativeString* GetNodeKeyLg(std.lg._Node* node)
    {
        return (std.NativeString*)((nint)node + 12);
    }

    internal static unsafe void FreeNodeLg(std.lh* allocator, std.lg._Node* node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe std.kw._Node* GetIteratorNodeLi(std.li* iterator)
    {
        return (std.kw._Node*)*(int*)iterator;
    }

    internal static unsafe std.lb._Node* GetIteratorNodeLj(std.lj* iterator)
    {
        return (std.lb._Node*)*(int*)iterator;
    }

    internal static unsafe std.lg._Node* GetIteratorNodeLk(std.lk* iterator)
    {
        return (std.lg._Node*)*(int*)iterator;
    }

    internal static unsafe std.kq* GetNodeValueKw(std.kw._Node* node)
    {
        return (std.kq*)((nint)node + 16);
    }

    internal static unsafe std.kr* GetNodeValueLb(std.lb._Node* node)
    {
        return (std.kr*)((nint)node + 12);
    }

    internal static unsafe std.ks* GetNodeValueLg(std.lg._Node* node)
    {
        return (std.ks*)((nint)node + 12);
    }

    /// <summary>
    /// kw, lb and lg trees keep their links at offsets 0, 4 and 8. Their color and nil bytes
    /// differ, at 256/257, 56/57 and 44/45, because their payloads differ in size.
    /// </summary>
    internal static unsafe std.kw._Node** GetRootKh(std.kh* tree)
    {
        return (std.kw._Node**)(*(int*)((nint)tree + 4) + 4);
    }

    internal static unsafe sbyte* GetNodeColorKw(std.kw._Node* node)
    {
        return (sbyte*)((nint)node + 256);
    }

    internal static unsafe sbyte* GetNodeIsNilKw(std.kw._Node* node)
    {
        return (sbyte*)((nint)node + 257);
    }

    internal static unsafe std.kw._Node** GetNodeLeftKw(std.kw._Node* node)
    {
        return (std.kw._Node**)node;
    }

    internal static unsafe std.kw._Node** GetNodeParentKw(std.kw._Node* node)
    {
        return (std.kw._Node**)((nint)node + 4);
    }

    internal static unsafe std.kw._Node** GetNodeRightKw(std.kw._Node* node)
    {
        return (std.kw._Node**)((nint)node + 8);
    }

    internal static unsafe std.lb._Node** GetRootKi(std.ki* tree)
    {
        return (std.lb._Node**)(*(int*)((nint)tree + 4) + 4);
    }

    internal static unsafe sbyte* GetNodeColorLb(std.lb._Node* node)
    {
        return (sbyte*)((nint)node + 56);
    }

    internal static unsafe sbyte* GetNodeIsNilLb(std.lb._Node* node)
    {
        return (sbyte*)((nint)node + 57);
    }

    internal static unsafe std.lb._Node** GetNodeLeftLb(std.lb._Node* node)
    {
        return (std.lb._Node**)node;
    }

    internal static unsafe std.lb._Node** GetNodeParentLb(std.lb._Node* node)
    {
        return (std.lb._Node**)((nint)node + 4);
    }

    internal static unsafe std.lb._Node** GetNodeRightLb(std.lb._Node* node)
    {
        return (std.lb._Node**)((nint)node + 8);
    }

    /// <summary>
    /// Frees a whole subtree. It recurses into each right child and walks left children in a loop,
    /// so recursion depth follows right links only.
    /// </summary>
    internal static unsafe void EraseSubtreeKj(std.kj* tree, std.lg._Node* root)
    {
        std.lg._Node* node = root;
        // Stops at the first node whose nil byte at offset 45 is nonzero, so the sentinel is never
        // freed.
        while (*(sbyte*)((nint)node + 45) == 0)
        {
            // The right subtree and the left link are taken before the current node is freed, so
            // no freed memory is read afterwards.
            EraseSubtreeKj(tree, (std.lg._Node*)*(int*)((nint)node + 8));
            node = (std.lg._Node*)*(int*)node;
            // This is the string stored at offset 12 of the current node, root. It is cleared with
            // the same capacity-16 rule as DestroyKs before the node itself is deleted.
            std.ks* value = (std.ks*)((nint)root + 12);
            int* capacity = (int*)((nint)value + 20);
            if (16u <= (uint)(*capacity))
            {
                delete((void*)*(int*)value);
            }
            *capacity = 15;
            *(int*)((nint)value + 16) = 0;
            *(sbyte*)value = 0;
            // After the delete, root moves on to the saved left child, and the loop tests that
            // child's nil byte next.
            delete((void*)root);
            root = node;
        }
    }

    internal static unsafe std.lg._Node** GetRootKj(std.kj* tree)
    {
        return (std.lg._Node**)(*(int*)((nint)tree + 4) + 4);
    }

    internal static unsafe sbyte* GetNodeColorLg(std.lg._Node* node)
    {
        return (sbyte*)((nint)node + 44);
    }

    internal static unsafe sbyte* GetNodeIsNilLg(std.lg._Node* node)
    {
        return (sbyte*)((nint)node + 45);
    }

    internal static unsafe std.lg._Node** GetNodeLeftLg(std.lg._Node* node)
    {
        return (std.lg._Node**)node;
    }

    internal static unsafe std.lg._Node** GetNodeParentLg(std.lg._Node* node)
    {
        return (std.lg._Node**)((nint)node + 4);
    }

    internal static unsafe std.lg._Node** GetNodeRightLg(std.lg._Node* node)
    {
        return (std.lg._Node**)((nint)node + 8);
    }

    /// <summary>
    /// These three initialise iterators by casting to the li, lj or lk iterator type and calling
    /// cqg, cqh or cqi. They return the same pointer.
    /// </summary>
    internal static unsafe std.jy* InitIteratorJy(std.jy* iterator)
    {
        cqg((std.li*)iterator);
        return iterator;
    }

    internal static unsafe std.jz* InitIteratorJz(std.jz* iterator)
    {
        cqh((std.lj*)iterator);
        return iterator;
    }

    internal static unsafe std.ka* InitIteratorKa(std.ka* iterator)
    {
        cqi((std.lk*)iterator);
        return iterator;
    }

    internal static unsafe std.NativeString* AsNativeStringKq(std.kq* value)
    {
        return (std.NativeString*)value;
    }

    internal static unsafe std.NativeString* AsNativeStringKr(std.kr* value)
    {
        return (std.NativeString*)value;
    }

    internal static unsafe std.NativeString* AsNativeStringKs(std.ks* value)
    {
        return (std.NativeString*)value;
    }

    internal static unsafe std.kq* ForwardKq(std.kq* value)
    {
        return value;
    }

    internal static unsafe std.kr* ForwardKr(std.kr* value)
    {
        return value;
    }

    internal static unsafe std.ks* ForwardKs(std.ks* value)
    {
        return value;
    }

    /// <summary>
    /// The allocator is ignored. Only the string at dest is reset, and the dest block itself is not
    /// freed.
    /// </summary>
    internal static unsafe void DestroyKs(std.NativeCopyNoOpEight* allocator, std.ks* dest)
    {
        int* capacity = (int*)((nint)dest + 20);
        if (16u <= (uint)(*capacity))
        {
            delete((void*)*(int*)dest);
        }
        *capacity = 15;
        *(int*)((nint)dest + 16) = 0;
        *(sbyte*)dest = 0;
    }

    /// <summary>
    /// Reset counterparts of the Init helpers, forwarding to crb, crc and crd.
    /// </summary>
    internal static unsafe std.jy* ResetIteratorJy(std.jy* iterator)
    {
        crb((std.li*)iterator);
        return iterator;
    }

    internal static unsafe std.jz* ResetIteratorJz(std.jz* iterator)
    {
        crc((std.lj*)iterator);
        return iterator;
    }

    internal static unsafe std.ka* ResetIteratorKa(std.ka* iterator)
    {
        crd((std.lk*)iterator);
        return iterator;
    }

    /// <summary>
    /// Copy-constructs the source into dest with cro, and skips the copy when dest is null.
    /// ConstructKr below follows the same pattern with crp.
    /// </summary>
    internal static unsafe void ConstructKq(std.NativeCopyNoOpSix* allocator, std.kq* dest, std.kq* source)
    {
        std.kq* memory = dest;
        bool constructed = false;
        try
        {
            if (dest != null)
            {
                cro(dest, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory, (void*)dest);
            }
        }
    }

    internal static unsafe void ConstructKr(std.NativeCopyNoOpSeven* allocator, std.kr* dest, std.kr* source)
    {
        std.kr* memory = dest;
        bool constructed = false;
        try
        {
            if (dest != null)
            {
                crp(dest, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory, (void*)dest);
            }
        }
    }

    /// <summary>
    /// Passes the allocator through unchanged, so crn handles the whole copy.
    /// </summary>
    internal static unsafe void ConstructKs(std.NativeCopyNoOpEight* allocator, std.ks* dest, std.ks* source)
    {
        crn(allocator, dest, source);
    }

    /// <summary>
    /// The buffer lives at byte offset 29260 inside the data block and is released the same way
    /// ReleaseBuffer releases a standalone buffer.
    /// </summary>
    internal static unsafe void ReleaseLzsBuffer(LzsMode.TLZS_data* data)
    {
        std.StringBuffer2* buffer = (std.StringBuffer2*)((nint)data + 29260);
        if (*(int*)buffer != 0)
        {
            dcu((std._Container_base0*)buffer);
            delete((void*)*(int*)buffer);
        }
        *(int*)buffer = 0;
        *(int*)((nint)buffer + 4) = 0;
        *(int*)((nint)buffer + 8) = 0;
    }

    /// <summary>
    /// Sets the word at offset 60 to 1 for the duration of the transfer and back to 0 afterwards,
    /// then returns cru's result unchanged. SioTransferProgram does the same around crv.
    /// </summary>
    internal static unsafe int SioTransferFile(IxnoTec.CCommuSio* commu, sbyte* fname, sbyte* qual)
    {
        *(int*)((nint)commu + 60) = 1;
        int result = cru((IxnoTec.CCommuImpl*)commu, fname, qual);
        *(int*)((nint)commu + 60) = 0;
        return result;
    }

    internal static unsafe int SioTransferProgram(IxnoTec.CCommuSio* commu, sbyte* fname, sbyte* pg_name, sbyte* qual)
    {
        *(int*)((nint)commu + 60) = 1;
        int result = crv((IxnoTec.CCommuImpl*)commu, fname, pg_name, qual);
        *(int*)((nint)commu + 60) = 0;
        return result;
    }

    /// <summary>
    /// Appends one byte to a buffer laid out as begin (offset 0), end (offset 4) and capacity end
    /// (offset 8). csy is called when end equals capacity end, before the write.
    /// </summary>
    internal static unsafe void PushBack(std.StringBuffer2* buffer, sbyte* value)
    {
        uint last = (uint)(*(int*)((nint)buffer + 4));
        // The value counts as inside when begin <= value < end, meaning it points into the
        // buffer's own storage.
        bool inside = !((nuint)(nint)value >= last) && !((uint)(*(int*)buffer) > (nuint)(nint)value);
        if (inside)
        {
            uint index = (uint)(int)((nint)value - *(int*)buffer);
            if ((int)last == *(int*)((nint)buffer + 8))
            {
                csy(buffer, 1u);
            }
            sbyte* source = (sbyte*)(*(int*)buffer + (int)index);
            sbyte* dest = (sbyte*)*(int*)((nint)buffer + 4);
            sbyte* memory = dest;
            bool constructed = false;
            try
            {
                if (dest != null)
                {
                    *dest = *source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory, (void*)dest);
                }
            }
            *(int*)((nint)buffer + 4) = *(int*)((nint)buffer + 4) + 1;
        }
        else
        {
            // A value outside the buffer is unaffected by a reallocation, so it is read directly
            // after csy.
            if ((int)last == *(int*)((nint)buffer + 8))
            {
                csy(buffer, 1u);
            }
            sbyte* dest = (sbyte*)*(int*)((nint)buffer + 4);
            sbyte* memory = dest;
            bool constructed = false;
            try
            {
                if (dest != null)
                {
                    *dest = *value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory, (void*)dest);
                }
            }
            *(int*)((nint)buffer + 4) = *(int*)((nint)buffer + 4) + 1;
        }
    }

    /// <summary>
    /// dcu runs on the container before its storage is deleted. All three pointers are then zeroed,
    /// so a second call finds begin at 0 and deletes nothing.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.StringBuffer2* buffer)
    {
        if (*(int*)buffer != 0)
        {
            dcu((std._Container_base0*)buffer);
            delete((void*)*(int*)buffer);
        }
        *(int*)buffer = 0;
        *(int*)((nint)buffer + 4) = 0;
        *(int*)((nint)buffer + 8) = 0;
    }

    /// <summary>
    /// Copies last - first bytes with memmove, which allows overlapping ranges, and returns dest
    /// plus that count. The buffer argument is not used.
    /// </summary>
    internal static unsafe sbyte* MoveRange(std.StringBuffer2* buffer, sbyte* first, sbyte* last, sbyte* dest)
    {
        uint count = (uint)(int)((nint)last - (nint)first);
        return (sbyte*)((nint)memmove((void*)dest, (void*)first, count) + (int)count);
    }

    /// <summary>
    /// The hw arm reuses the hu kinematics: both calls cast self to hu and forward every argument,
    /// to cui here and to cul below.
    /// </summary>
    internal static unsafe void ForwardHw(IxnoTec.hw* self, int no, TJoint* joint, TMatrix* mat)
    {
        cui((IxnoTec.hu*)self, no, joint, mat);
    }

    internal static unsafe int InverseHw(IxnoTec.hw* self, int no, TMatrix* mat, TJoint* jaold, TJoint* jatbl, TEnviron* env)
    {
        return cul((IxnoTec.hu*)self, no, mat, jaold, jatbl, env);
    }

    /// <summary>
    /// Returns the fixed value -857 and touches neither the pose nor the joint tables. InverseIi
    /// and InverseIl below do the same.
    /// </summary>
    internal static unsafe int InverseIh(IxnoTec.ih* self, int no, TMatrix* mat, TJoint* jaold, TJoint* jatbl, TEnviron* env)
    {
        return -857;
    }

    internal static unsafe int InverseIi(IxnoTec.ii* self, int no, TMatrix* mat, TJoint* jaold, TJoint* jatbl, TEnviron* env)
    {
        return -857;
    }

    /// <summary>
    /// Computes the tool pose for an arm with three driven angles (joint words 0, 8 and 16) plus a
    /// turn about the vertical axis (joint word 24). Each angle places one elbow point. The tool
    /// point is the point at distance lowerArm from all three elbows.
    /// </summary>
    internal static unsafe void ForwardIl(IxnoTec.il* self, int no, TJoint* joint, TMatrix* mat)
    {
        double sqrt3 = Math.Sqrt(3d);
        mat_null(mat);
        // Each arm record takes 808 bytes, so no selects the record at self + no*808. The five
        // float lengths are read from offsets 8 through 24 of that record.
        IxnoTec.il* arm = (IxnoTec.il*)((nint)self + no * 808);
        // Lengths are scaled by 0.001 here. The position written at the end is multiplied by 1000,
        // so the output comes back in the input's length scale.
        double baseRadius = *(float*)((nint)arm + 8) * 0.0010000000474974513;
        double upperArm = *(float*)((nint)arm + 12) * 0.0010000000474974513;
        double lowerArm = *(float*)((nint)arm + 16) * 0.0010000000474974513;
        double effectorRadius = *(float*)((nint)arm + 20) * 0.0010000000474974513;
        double toolOffset = *(float*)((nint)arm + 24) * 0.0010000000474974513;
        double angle1 = *(double*)joint;
        double angle2 = *(double*)((nint)joint + 8);
        double angle3 = *(double*)((nint)joint + 16);

        // The elbow for angle1 lies in the x = 0 plane, so its x is 0. The other two use the
        // factors sqrt(3)/2 and 1/2, which place their arms 120 degrees to either side.
        double y1 = Math.Cos(angle1) * upperArm + (baseRadius - effectorRadius);
        double z1 = -(Math.Sin(angle1) * upperArm);

        double halfSqrt3 = sqrt3 * 0.5;
        double effectorX = halfSqrt3 * effectorRadius;
        double baseX = halfSqrt3 * baseRadius;
        double cos2 = Math.Cos(angle2);
        double armX = halfSqrt3 * upperArm;
        double x2 = effectorX - baseX - armX * cos2;
        double offsetY = effectorRadius * 0.5 - baseRadius * 0.5;
        double halfArm = upperArm * 0.5;
        double y2 = offsetY - halfArm * cos2;
        double z2 = -(Math.Sin(angle2) * upperArm);

        double cos3 = Math.Cos(angle3);
        // The third elbow mirrors the second in x: the same armX*cos and effector/base terms
        // appear with the opposite sign, while y3 matches y2.
        double x3 = cos3 * armX + (baseX - effectorX);
        double y3 = offsetY - cos3 * halfArm;
        double z3 = -(Math.Sin(angle3) * upperArm);

        // Subtracting the sphere equation around elbow 2 from the one around elbow 1, and elbow 3
        // from elbow 2, cancels the squared unknowns. This leaves two linear equations, a dx*x +
        // dy*y + dz*z = w form, in the tool position.
        double dx2 = x2 - 0d;
        double dy2 = y2 - y1;
        double dz2 = z2 - z1;
        double x2Squared = x2 * x2;
        double y2Squared = y2 * y2;
        double z1Squared = z1 * z1;
        double z2Squared = z2 * z2;
        // The 0d terms are elbow 1's x coordinate written out. The * 0.5 comes from halving both
        // sides after the difference.
        double w2 = (0d * 0d - x2Squared + y1 * y1 - y2Squared + z1Squared - z2Squared) * 0.5;
        double dx3 = x3 - x2;
        double dy3 = y3 - y2;
        double dz3 = z3 - z2;
        double w3 = (x2Squared - x3 * x3 + y2Squared - y3 * y3 + z2Squared - z3 * z3) * 0.5;

        // Cramer's rule on the two plane equations gives x = slopeX*z + interceptX and y =
        // slopeY*z + interceptY + y1. interceptY is kept relative to y1 for the next step.
        double crossA = dx3 * dy2;
        double crossB = dy3 * dx2;
        double det = crossA - crossB;
        double slopeX = (dy3 * dz2 - dz3 * dy2) / det;
        double interceptX = (dy3 * w2 - w3 * dy2) / det - 0d;
        double negDet = crossB - crossA;
        double slopeY = (dx3 * dz2 - dz3 * dx2) / negDet;
        double interceptY = (dx3 * w2 - w3 * dx2) / negDet - y1;

        // Putting these x and y into the sphere around elbow 1 gives coefA*z^2 + coefB*z + C = 0,
        // with C = interceptX^2 + interceptY^2 + z1^2 - lowerArm^2.
        double twoZ1 = z1 * 2d;
        double linearSum = slopeY * 2d * interceptY + slopeX * 2d * interceptX;
        double coefB = linearSum - twoZ1;
        double coefA = slopeX * slopeX + 1d + slopeY * slopeY;
        // Only the root with the minus sign before the square root is taken. Since coefA is at
        // least 1, this is the smaller z of the two intersections.
        double z = (twoZ1 - linearSum - Math.Sqrt(coefB * coefB - (interceptY * interceptY + interceptX * interceptX - lowerArm * lowerArm + z1Squared) * (coefA * 4d))) / (coefA * 2d);

        *(double*)((nint)mat + 72) = -((z * slopeX + interceptX + 0d) * 1000d);
        *(double*)((nint)mat + 80) = (z * slopeY + interceptY + y1) * 1000d;
        *(double*)((nint)mat + 88) = -((z - toolOffset) * 1000d);
        *(double*)mat = Math.Cos(*(double*)((nint)joint + 24));
        *(double*)((nint)mat + 8) = Math.Sin(*(double*)((nint)joint + 24));
        *(double*)((nint)mat + 16) = 0d;
        *(double*)((nint)mat + 24) = -Math.Sin(*(double*)((nint)joint + 24));
        *(double*)((nint)mat + 32) = Math.Cos(*(double*)((nint)joint + 24));
        *(double*)((nint)mat + 40) = 0d;
        *(double*)((nint)mat + 48) = 0d;
        *(double*)((nint)mat + 56) = 0d;
        *(double*)((nint)mat + 64) = 1d;
    }

    /// <summary>
    /// Always reports configuration 0, whatever the joint values are.
    /// </summary>
    internal static unsafe void GetConfigIl(IxnoTec.il* self, int no, TJoint* joint, int* conf)
    {
        *conf = 0;
    }

    internal static unsafe int InverseIl(IxnoTec.il* self, int no, TMatrix* mat, TJoint* jaold, TJoint* jatbl, TEnviron* env)
    {
        return -857;
    }

    /// <summary>
    /// Solves n1*x^4 + n2*x^3 + n3*x^2 + n4*x + n5 = 0 by substituting x = y - n2/(4*n1), which
    /// removes the cubic term and leaves the depressed quartic y^4 + p*y^2 + q*y + r. n1 must be
    /// nonzero. The four roots are passed to choice_jt3, and 10001 marks a root that has no real
    /// value. Each real root is shifted back from y to x before it is passed on.
    /// </summary>
    internal static unsafe double root4(double n1, double n2, double n3, double n4, double n5, Ttran_invprm_msr* prm, int* conf)
    {
        double root1, root2, root3Value, root4Value;
        // Dividing by n1 makes the quartic monic. shift is a/4 for the cubic coefficient a =
        // n2/n1, and p, q and r follow from expanding (y - shift)^4 and the lower terms.
        double c2 = n3 / n1;
        double c1 = n4 / n1;
        double shift = n2 / n1 * 0.25;
        double p = c2 - shift * 6d * shift;
        double q = c1 - c2 * 2d * shift + shift * 8d * shift * shift;
        double r = n5 / n1 - shift * c1 + shift * c2 * shift - shift * 3d * shift * shift * shift;
        // When q is within 1e-6 of zero, the quartic is treated as biquadratic, y^4 + p*y^2 + r.
        // It is then solved as a quadratic in y^2.
        if (q > -1e-06 && q < 1e-06)
        {
            // A discriminant below -1e-6 returns 10001 at once, and choice_jt3 is not called.
            // Values between -1e-6 and 0 are treated as zero.
            double disc = p * p - r * 4d;
            if (disc < -1e-06)
            {
                return 10001d;
            }
            double sqrtDisc;
            if (disc <= 0d)
            {
                sqrtDisc = 0d;
            }
            else
            {
                sqrtDisc = Math.Sqrt(disc);
            }
            // Example: n = 1, 0, -5, 0, 4 gives shift 0, p = -5 and r = 4. Then disc = 9, square1
            // = 4 and square2 = 1, so the roots are +2, -2, +1 and -1.
            double square1 = (sqrtDisc - p) * 0.5;
            double square2 = (-p - sqrtDisc) * 0.5;
            if (square1 < -1e-06)
            {
                root1 = 10001d;
                root2 = 10001d;
            }
            else if (square1 <= 0d)
            {
                root1 = 0d;
                root2 = 0d;
            }
            else
            {
                double sqrt1 = Math.Sqrt(square1);
                root1 = sqrt1;
                root2 = -sqrt1;
            }
            if (square2 < -1e-06)
            {
                root3Value = 10001d;
                root4Value = 10001d;
            }
            else if (square2 <= 0d)
            {
                root3Value = 0d;
                root4Value = 0d;
            }
            else
            {
                double sqrt2 = Math.Sqrt(square2);
                root3Value = sqrt2;
                root4Value = -sqrt2;
            }
        }
        else
        {
            // Otherwise the quartic is split as (y^2 - s*y + m2)(y^2 + s*y + m1). s^2 is a root of
            // the resolvent z^3 + 2p*z^2 + (p^2 - 4r)*z - q^2 = 0, which root3 solves.
            double resolvent = root3(1d, p * 2d, p * p - r * 4d, q * -1d * q);
            if (resolvent <= 0d)
            {
                return 10001d;
            }
            double sqrtResolvent = Math.Sqrt(resolvent);
            // half is q/(2s), and mid + half and mid - half are m2 and m1, the constant terms of
            // the two quadratic factors.
            double half = sqrtResolvent * q / (resolvent * 2d);
            double mid = (resolvent + p) * 0.5;
            double disc1 = resolvent - (mid + half) * 4d;
            double disc2 = resolvent - (mid - half) * 4d;
            // disc1 belongs to the factor with -s*y, which gives root1 and root2. disc2 belongs to
            // the +s*y factor, which gives root3 and root4. A negative discriminant marks that
            // pair as 10001.
            if (disc1 < 0d)
            {
                root1 = 10001d;
                root2 = 10001d;
            }
            else
            {
                double sqrt1 = Math.Sqrt(disc1);
                root1 = (sqrt1 + sqrtResolvent) * 0.5;
                root2 = (sqrtResolvent - sqrt1) * 0.5;
            }
            if (disc2 < 0d)
            {
                root3Value = 10001d;
                root4Value = 10001d;
            }
            else
            {
                double sqrt2 = Math.Sqrt(disc2);
                root3Value = (sqrt2 - sqrtResolvent) * 0.5;
                root4Value = (-sqrtResolvent - sqrt2) * 0.5;
            }
        }
        // The 10001 marker is compared exactly, so a marked root is passed on unshifted and
        // choice_jt3 can still recognise it.
        if (root1 != 10001d) root1 = root1 - shift;
        if (root2 != 10001d) root2 = root2 - shift;
        if (root3Value != 10001d) root3Value = root3Value - shift;
        if (root4Value != 10001d) root4Value = root4Value - shift;
        return choice_jt3(root1, root2, root3Value, root4Value, prm, conf);
    }

    /// <summary>
    /// Returns one real root of e1*x^3 + e2*x^2 + e3*x + e4 = 0. e1 must be nonzero.
    /// </summary>
    internal static double root3(double e1, double e2, double e3, double e4)
    {
        double a2 = e2 / e1;
        double a1 = e3 / e1;
        // x = t - shift removes the square term. p and q here are one third and one half of the
        // usual depressed-cubic coefficients, so disc = p^3 + q^2 decides the case.
        double shift = a2 / 3d;
        double p = a1 / 3d - a2 * a2 / 9d;
        double q = (e4 / e1 - a1 * a2 / 3d + a2 * 2d * a2 * a2 / 27d) * 0.5;
        double disc = p * p * p + q * q;
        double result;
        // A negative disc means three real roots. The trigonometric form with the cosine of a
        // third of the arccos gives the largest of them.
        if (disc < 0d)
        {
            double negP = -p;
            double negPCopy = negP;
            // Example: x^3 - 6x^2 + 11x - 6 gives shift -2, p = -1/3 and q = 0. That yields
            // cos(pi/6) * 2/sqrt(3) + 2 = 3, the largest of the roots 1, 2 and 3.
            result = Math.Cos(Math.Acos(-(q / Math.Sqrt(negPCopy * negPCopy * negP))) / 3d) * (Math.Sqrt(negP) * 2d) - shift;
        }
        else
        {
            double sqrtDisc = Math.Sqrt(disc);
            double u = sqrtDisc - q;
            double v = -q - sqrtDisc;
            double cubeU, cubeV;
            // Math.Pow returns NaN for a negative base. Negative values are therefore cube-rooted
            // by magnitude and the sign restored, using a float-precision 1/3 as the exponent.
            if (u < 0d)
            {
                cubeU = Math.Pow(u * -1d, 0.3333333432674408) * -1d;
            }
            else
            {
                cubeU = Math.Pow(u, 0.3333333432674408);
            }
            if (v < 0d)
            {
                cubeV = Math.Pow(v * -1d, 0.3333333432674408) * -1d;
            }
            else
            {
                cubeV = Math.Pow(v, 0.3333333432674408);
            }
            result = cubeV + cubeU - shift;
        }
        return result;
    }

    /// <summary>
    /// Wraps an angle in radians into about -pi..pi. The loop first brings it inside plus or minus
    /// 2pi, and one final step of 2pi then centres it.
    /// </summary>
    internal static double change_180(double th)
    {
        int count = 0;
        int raised = 0;
        // Each pass removes at most one 2pi, and there are at most five passes. For example, 20
        // becomes 13.72, then 7.43, then 1.15, and the fourth pass breaks. Larger inputs can stay
        // outside the range.
        do
        {
            count = count + 1;
            if (th <= 6.2831854820251465)
            {
                raised = 1;
                if (th >= -6.2831854820251465)
                {
                    break;
                }
                th = th + 6.2831854820251465;
            }
            else if (raised != 1)
            {
                th = th - 6.2831854820251465;
            }
            else
            {
                th = th + 6.2831854820251465;
            }
        } while (count < 5);
        // Only a single 2pi correction is applied here. For example, 3.72 becomes -2.57. A value
        // exactly at the float pi constant goes to the negative side.
        if (th >= 3.1415927410125732)
        {
            th = th - 6.2831854820251465;
        }
        else if (th <= -3.1415927410125732)
        {
            th = th + 6.2831854820251465;
        }
        return th;
    }

    /// <summary>
    /// Decodes two groups of configuration bits into the short fields at offsets 128 and 130 of
    /// prm.
    /// </summary>
    internal static unsafe void msar_conf_sol_chk(Ttran_invprm_msr* prm, int* conf)
    {
        int flags = *conf;
        // Bits 16 to 19 map to 1 to 4, and the lowest set bit wins. For example, a conf value of
        // 65536 + 262144 stores 1. If none of these bits is set, 0 is stored.
        if ((flags & 65536) != 0)
        {
            *(short*)((nint)prm + 128) = 1;
        }
        else if ((flags & 131072) != 0)
        {
            *(short*)((nint)prm + 128) = 2;
        }
        else if ((flags & 262144) != 0)
        {
            *(short*)((nint)prm + 128) = 3;
        }
        else if ((flags & 524288) != 0)
        {
            *(short*)((nint)prm + 128) = 4;
        }
        else
        {
            *(short*)((nint)prm + 128) = 0;
        }
        // Bits 20 to 23 map the same way, to 1 to 4 at offset 130. For example, a conf value of
        // 4194304 stores 3.
        int moreFlags = *conf;
        if ((moreFlags & 1048576) != 0)
        {
            *(short*)((nint)prm + 130) = 1;
        }
        else if ((moreFlags & 2097152) != 0)
        {
            *(short*)((nint)prm + 130) = 2;
        }
        else if ((moreFlags & 4194304) != 0)
        {
            *(short*)((nint)prm + 130) = 3;
        }
        else if ((moreFlags & 8388608) != 0)
        {
            *(short*)((nint)prm + 130) = 4;
        }
        else
        {
            *(short*)((nint)prm + 130) = 0;
        }
    }

    /// <summary>
    /// Always returns 0 and writes nothing to jatbl or the other arguments.
    /// </summary>
    internal static unsafe int InverseIt(IxnoTec.it* self, int no, TMatrix* mat, TJoint* jaold, TJoint* jatbl, TEnviron* env)
    {
        return 0;
    }
}
