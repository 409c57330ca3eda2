/*
 * Static pointer-level helpers that act as constructors, accessors, comparisons and operators for
 * native std-style objects, many of which keep a single 64-bit pointer or count in their first
 * eight bytes. A large share only return their argument or do nothing; others swap a stored
 * pointer and return the old one, test it for null, offset it to a value or array element, or
 * scale a 64-bit count by 1,000,000. The ones with real logic are checked byte-size products for
 * element counts, digit parsing for base 8, base 16 and other bases, bit arithmetic on regex
 * option and node flags, character I/O over C file streams, and UTF-16 length measurement for
 * multibyte strings. Iterator and smart-pointer style wrappers pair up: one helper fills the first
 * eight bytes and matching helpers read, compare, advance or clear that same slot.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies the first eight bytes of *_Val, which hold one pointer, into h and returns h; the tag
    /// argument only selects this overload.
    /// </summary>
    internal unsafe static std.mw* epr(std.mw* h, std._Zero_then_variadic_args_t _, std._Facet_base** _Val)
    {
        *(long*)h = *(long*)_Val;
        return h;
    }

    internal unsafe static std.er* ept(std.er* _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* epu(int* _Val)
    {
        return _Val;
    }

    internal unsafe static void epv(std.kg* _, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    /// <summary>
    /// Exchange: the old pointer is read from *_Val before *_New_val is written over it, and the
    /// old value is returned to the caller. eqp, erj and fom follow the same steps with the new
    /// value read through a void**.
    /// </summary>
    internal unsafe static std.jj* epw(std.jj** _Val, std.jj** _New_val)
    {
        long result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.jj*)result;
    }

    internal unsafe static void epx(std.jj** _Obj, std.jj** _Val)
    {
        *_Obj = *_Val;
    }

    /// <summary>
    /// The same exchange for a 64-bit count; for example, *_Val 5 and *_New_val 0 leaves 0 stored
    /// and returns 5.
    /// </summary>
    internal unsafe static ulong epy(ulong* _Val, ulong* _New_val)
    {
        long result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ulong)result;
    }

    internal unsafe static void epz(std.jj** _Obj, std.jj** _Val)
    {
        *_Obj = *_Val;
    }

    internal unsafe static std.ki* eqa(std.ki* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std._One_then_variadic_args_t* eqb(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void eqc(std.kp** _Obj)
    {
    }

    internal unsafe static sbyte** eqe(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** eqd(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void eqf(std.kg* _, int* _Ptr)
    {
    }

    /// <summary>
    /// Reads h's first stored pointer and passes it to erb together with h and _Val; eqx does the
    /// same.
    /// </summary>
    internal unsafe static std.kp* eqg(std.hb* h, std.nh* _Val)
    {
        return erb((std.jw*)h, *(long*)h, _Val);
    }

    internal unsafe static std.nh* eqi(std.nh* _Val)
    {
        return _Val;
    }

    internal unsafe static void eqj(std.jw* _, std.nh* _Ptr)
    {
    }

    internal unsafe static void eqk(std.kp** _Obj, std.kp** _Val)
    {
        *_Obj = *_Val;
    }

    internal unsafe static std.jj** eql(std.jj** _Val)
    {
        return _Val;
    }

    internal unsafe static std.jj** eqm(std.jj** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ka* eqo(std.ka* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.jj* eqp(std.jj** _Val, void** _New_val)
    {
        long result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.jj*)result;
    }

    internal static ulong eqq(ulong _Count)
    {
        // 384307168202282325 is the largest count whose product with 48 fits in a ulong, since
        // 384307168202282325 × 48 = 18446744073709551600. Any larger count calls dwv before the
        // multiply.
        if (_Count > 384307168202282325UL)
        {
            dwv();
        }

        return _Count * 48;
    }

    internal static ulong eqr(ulong _Count)
    {
        // The same bound for 24-byte units: 768614336404564650 × 24 = 18446744073709551600, and
        // one more would pass ulong.MaxValue.
        if (_Count > 768614336404564650UL)
        {
            dwv();
        }

        return _Count * 24;
    }

    internal unsafe static std._Facet_base** eqt(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* equ(int* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.jj** eqv(std.jj** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.jj** eqw(std.jj** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.kp* eqx(std.hb* h, std.nh* _Val)
    {
        return erb((std.jw*)h, *(long*)h, _Val);
    }

    internal unsafe static std.kp** eqy(std.kp** _Val)
    {
        return _Val;
    }

    internal unsafe static std.kp** eqz(std.kp** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.nh* era(std.nh* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void eri(std.kp** _Obj, std.kp** _Val)
    {
        *_Obj = *_Val;
    }

    internal unsafe static std.kp* erj(std.kp** _Val, void** _New_val)
    {
        long result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.kp*)result;
    }

    internal unsafe static std.kp** erl(std.kp** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Placement form: the size is ignored and _Where comes back unchanged, so construction happens
    /// in memory the caller already owns. The overload taking d.__clr_placement_new_t behaves
    /// identically.
    /// </summary>
    internal unsafe static void* @new(ulong _, void* _Where, c.__clr_placement_new_t __)
    {
        return _Where;
    }

    internal unsafe static void erp(std._Ref_count_base* h)
    {
    }

    internal unsafe static std.ios_base* erv(std.ios_base* _Iosbase)
    {
        // Sets the uppercase format flag (4) through gil. The stream itself is returned so
        // calls can be chained.
        gil(_Iosbase, 4);
        return _Iosbase;
    }

    internal unsafe static void etg()
    {
        // Registers eth with _atexit_m so that it runs at exit; fei does the same for fej.
        _atexit_m(&eth);
    }

    internal unsafe static void eti()
    {
        ebq();
    }

    internal unsafe static bool etl(sbyte* _Byte, _iobuf* _File)
    {
        // fgetc yields -1 at end of file or on error. In that case *_Byte is left untouched and
        // false is returned; otherwise the byte is narrowed to sbyte and stored.
        int ch = fgetc(_File);
        if (ch == -1)
        {
            return false;
        }

        *_Byte = (sbyte)ch;
        return true;
    }

    internal unsafe static bool etm(sbyte _Byte, _iobuf* _File)
    {
        // fputc returns -1 on failure, so true means the byte was written.
        return fputc(_Byte, _File) != -1;
    }

    internal unsafe static bool etn(sbyte* _Byte, _iobuf* _File)
    {
        // The cast to byte sends a negative sbyte such as -1 back as 255, so ungetc never receives
        // -1, which it would refuse as end-of-file. A -1 result is the only failure case.
        return ungetc((byte)*_Byte, _File) != -1;
    }

    internal unsafe static ulong eto(sbyte* _str, ulong _count)
    {
        // MultiByteToWideChar takes an int length, so a count above int.MaxValue is rejected
        // before the cast to int.
        if (_count > int.MaxValue)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }

        // With a null output buffer and size 0, the call only measures: it returns how many UTF-16
        // units the first _count bytes would become, using code page 3 and no flags.
        ulong length = (ulong)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
        // A zero result from non-empty input means conversion failed. An empty input legitimately
        // measures 0 and leads to a return of 1.
        if (length == 0 && _count != 0)
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }

        // One extra unit is added for a terminating null, so a measured length of 5 returns 6.
        return length + 1;
    }

    /// <summary>
    /// A default-constructed iterator holds a null node pointer. The overloads further down store
    /// the given node instead and ignore the list argument.
    /// </summary>
    internal unsafe static std.vj* ety(std.vj* h)
    {
        *(long*)h = 0L;

        return h;
    }

    internal unsafe static std.vk* etz(std.vk* h)
    {
        *(long*)h = 0L;

        return h;
    }

    internal unsafe static int eue(CStorageDiag* h, int inputInCelsius)
    {
        // Only exactly -273 maps to 0; every other value, including ones below -273, passes
        // through unchanged.
        if (-273 != inputInCelsius)
        {
            return inputInCelsius;
        }

        return 0;
    }

    internal unsafe static std.nh* evd(std.vj* h)
    {
        // The result is the address 32 bytes past the node pointer held in the iterator, read as
        // the element; ewn and eww use the same offset.
        return (std.nh*)(*(long*)h + 32);
    }

    internal unsafe static bool eve(std.vk* h, std.vk* _Right)
    {
        // Only the stored node pointers are compared. ewo is the matching equality test.
        return *(long*)h != *(long*)_Right;
    }

    internal unsafe static std.vr* evf(std.vr* h)
    {
        *(long*)h = 0L;

        return h;
    }

    internal unsafe static char* evh(msclr.interop.details.ha* h)
    {
        return (char*)(*(long*)h);
    }

    internal unsafe static void evi(msclr.interop.details.ha* h)
    {
        // Hands the held buffer pointer to glh; evh returns the same pointer as char*.
        glh(*(long*)h);
    }

    internal unsafe static msclr.interop.details.ha* evj(msclr.interop.details.ha* h, ulong _size)
    {
        ulong bytes;
        // The size counts 2-byte chars. Doubling cannot wrap for sizes up to long.MaxValue,
        // because long.MaxValue × 2 = ulong.MaxValue − 1, so larger sizes are clamped to
        // ulong.MaxValue instead.
        if (_size <= long.MaxValue)
        {
            bytes = _size * 2;
        }
        else
        {
            bytes = ulong.MaxValue;
        }

        *(long*)h = gkr(bytes);
        return h;
    }

    internal unsafe static std.vj* evl(std.hb* h, std.vj* result, uint* _Keyval)
    {
        *(long*)result = eyc(h, _Keyval);

        return result;
    }

    internal unsafe static std.vj* evm(std.hb* h, std.vj* result)
    {
        *(long*)result = *(long*)h;

        return result;
    }

    internal unsafe static std.vj* ety(std.vj* h, std.kp* A_0, std.jv* A_1)
    {
        *(long*)h = (long)A_0;

        return h;
    }

    internal unsafe static std.vk* etz(std.vk* h, std.kp* A_0, std.jv* A_1)
    {
        *(long*)h = (long)A_0;

        return h;
    }

    internal unsafe static std.nh* evz(std.nh* _Val)
    {
        return _Val;
    }

    internal unsafe static std.nh* ewn(std.vj* h)
    {
        return (std.nh*)(*(long*)h + 32);
    }

    internal unsafe static bool ewo(std.vk* h, std.vk* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }

    internal unsafe static std.vr* evf(std.vr* h, std.kp* _Pnode, std.jv* _Plist)
    {
        *(void**)h = _Pnode;

        return h;
    }

    internal unsafe static std.nh* eww(std.vk* h)
    {
        return (std.nh*)(*(long*)h + 32);
    }

    internal unsafe static void ewy(std.hb* h)
    {
        *(long*)h = eol((std.jw*)h);
    }

    internal unsafe static std.jz* ewz(std.jz* h, std.jz* _Al)
    {
        return h;
    }

    internal unsafe static std.ka* exa(std.fn* h, std.ka* result)
    {
        return result;
    }

    internal unsafe static std.fn* exc(std.fn* h, sbyte _Ch)
    {
        // Passes _Ch to ews and returns h, so calls can be chained.
        ews(h, _Ch);

        return h;
    }

    internal unsafe static std.ih* exe(std.ih* _Istr, std.fn* _Str, sbyte _Delim)
    {
        // Forwards the stream, target string and delimiter unchanged to hox and returns its stream
        // result.
        return hox(_Istr, _Str, _Delim);
    }

    internal unsafe static string exi(a.wt* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }

        // Chars are read up to the first null char. A null pointer gives a null string, not an
        // empty one; eze behaves the same for a plain char*.
        return new string((char*)_from_object);
    }

    internal unsafe static std.ij* ekb(std.ij* _Ostr, byte* _Val)
    {
        // Reinterprets the unsigned bytes as signed and forwards them to the sbyte* overload of
        // ekb. The bytes themselves are not changed.
        return ekb(_Ostr, (sbyte*)_Val);
    }

    internal unsafe static bool exk(std.vq* _Left, void* _)
    {
        // Only the held pointer is tested against null and the second argument is ignored. exn,
        // exq and ext repeat this for their types, and the accessor after each returns the same
        // pointer cast to the interface type.
        return *(long*)_Left != 0;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo* exl(std.vq* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo*)(*(long*)h);
    }

    internal unsafe static bool exn(std.vp* _Left, void* _)
    {
        return *(long*)_Left != 0;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.ICriticalWarning* exo(std.vp* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo.ICriticalWarning*)(*(long*)h);
    }

    internal unsafe static bool exq(std.vo* _Left, void* _)
    {
        return *(long*)_Left != 0;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary* exr(std.vo* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary*)(*(long*)h);
    }

    internal unsafe static bool ext(std.vn* _Left, void* _)
    {
        return *(long*)_Left != 0;
    }

    internal unsafe static torritix.deviceq.nvme.ICustomizedHealthInfo* exu(std.vn* h)
    {
        return (torritix.deviceq.nvme.ICustomizedHealthInfo*)(*(long*)h);
    }

    internal unsafe static std.vm* exw(std.vm* _Val)
    {
        return _Val;
    }

    internal unsafe static std.vm* exx(std.vm* _Val)
    {
        return _Val;
    }

    internal unsafe static std.wu* exy(std.wu* h, sbyte _Ch)
    {
        *(sbyte*)h = _Ch;

        return h;
    }

    internal unsafe static uint* eya(uint* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ix* eye(std.ix* _Val)
    {
        return _Val;
    }

    internal unsafe static std.wq* eym(std.wq* h, std.wq* _)
    {
        return h;
    }

    internal unsafe static void eyn(std.wy* h)
    {
        // Reinterprets h as std.ni* for erc; eyw does the same for std.xa.
        erc((std.ni*)h);
    }

    internal unsafe static std.wu* eyo(std.wu* h, sbyte _Ch)
    {
        *(sbyte*)h = _Ch;

        return h;
    }

    internal unsafe static torritix.deviceq.nvme.ICustomizedHealthInfo* eyp(std.wk* h)
    {
        return (torritix.deviceq.nvme.ICustomizedHealthInfo*)(*(long*)h);
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary* eyq(std.wl* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary*)(*(long*)h);
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.ICriticalWarning* eyr(std.wm* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo.ICriticalWarning*)(*(long*)h);
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo* eys(std.wn* h)
    {
        return (torritix.deviceq.nvme.IHealthInfo*)(*(long*)h);
    }

    internal unsafe static void eyw(std.xa* h)
    {
        erc((std.ni*)h);
    }

    internal unsafe static ulong eyz(std.hb* h)
    {
        // Returns the same constant eqq uses as its largest accepted count; eza returns it too.
        return 384307168202282325UL;
    }

    internal unsafe static ulong eza(std.jw* _)
    {
        return 384307168202282325UL;
    }

    internal unsafe static std.ih* ezc(std.ih* _Arg)
    {
        return _Arg;
    }

    internal unsafe static string eze(std.uu _, char* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }

        return new string(_from_object);
    }

    internal unsafe static uint* ezn(uint* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.xe* ezo(std.xe* h, uint* _This_arg)
    {
        *(long*)h = (long)_This_arg;

        return h;
    }

    internal unsafe static std.fm* ezp(std.fm* h)
    {
        return h;
    }

    internal unsafe static std.ki* ezs(std.ki* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std._Zero_then_variadic_args_t* ezt(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ezu(std.ih.sentry* h)
    {
        // Runs fav on the sentry viewed as its base type.
        fav((std.ih._Sentry_base*)h);
    }

    internal unsafe static bool fax(std.ki* h, uint* _Left, uint* _Right)
    {
        // Strict less-than on the pointed-to values, so equal values give false; h is not used.
        return *_Left < *_Right;
    }

    internal unsafe static std.jw* ehd(std.jw* h)
    {
        return h;
    }

    internal unsafe static void faz(std.xg* h)
    {
    }

    internal unsafe static void fbb(std.xi* h)
    {
    }

    internal unsafe static void fbd(std.xk* h)
    {
    }

    internal unsafe static void fbf(std.xm* h)
    {
    }

    internal unsafe static uint* fbp(std.nh* _Val)
    {
        // The element storage is read directly as a uint.
        return (uint*)_Val;
    }

    internal unsafe static bool* fbq(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.xe* fbr(std.xe* h, uint* _This_arg)
    {
        *(long*)h = (long)_This_arg;

        return h;
    }

    internal unsafe static std.piecewise_construct_t* fbs(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.xe* fbt(std.xe* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.fm* fbu(std.fm* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.kp** fbw(std.kp** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.xe* fcd(std.xe* h, std._Exact_args_t _, uint* _This_arg)
    {
        *(long*)h = (long)_This_arg;

        return h;
    }

    internal unsafe static torritix.deviceq.nvme.ICustomizedHealthInfo** fcg(torritix.deviceq.nvme.ICustomizedHealthInfo** _Arg)
    {
        return _Arg;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary** fch(torritix.deviceq.nvme.IHealthInfo.IEnduranceGroupCriticalWarningSummary** _Arg)
    {
        return _Arg;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo.ICriticalWarning** fci(torritix.deviceq.nvme.IHealthInfo.ICriticalWarning** _Arg)
    {
        return _Arg;
    }

    internal unsafe static torritix.deviceq.nvme.IHealthInfo** fcj(torritix.deviceq.nvme.IHealthInfo** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.fm* fck(std.fm* h, std._Exact_args_t _)
    {
        return h;
    }

    internal unsafe static std.xu* fcl(std.xu* h, uint* _Arg)
    {
        *(long*)h = (long)_Arg;

        return h;
    }

    internal unsafe static uint* fcn(std.xe* _Tuple)
    {
        // Reads back the uint pointer that ezo, fbr or fcd stored in the tuple's first eight
        // bytes.
        return (uint*)(*(long*)_Tuple);
    }

    internal unsafe static std.xe* fco(std.xe* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void* @new(ulong _, void* _Where, d.__clr_placement_new_t __)
    {
        return _Where;
    }

    internal static sbyte fcr()
    {
        return sbyte.MaxValue;
    }

    internal static byte fcs()
    {
        return byte.MaxValue;
    }

    internal unsafe static int fcv(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        // Passes the ranges [_First1, _Last1) and [_First2, _Last2) with the collation data
        // _Vector to _Strcoll. fcw hands the same arguments to _Strxfrm.
        return _Strcoll(_First1, _Last1, _First2, _Last2, _Vector);
    }

    internal unsafe static ulong fcw(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        return _Strxfrm(_First1, _Last1, _First2, _Last2, _Vector);
    }

    internal unsafe static void fei()
    {
        _atexit_m(&fej);
    }

    internal unsafe static void fek()
    {
        ebq();
    }

    internal static std.regex_constants.syntax_option_type fem(std.regex_constants.syntax_option_type _Left, std.regex_constants.syntax_option_type _Right)
    {
        // Bitwise AND through uint, for example 0x3 & 0x6 = 0x2. The overloads that follow apply
        // AND, OR, AND-assign, OR-assign and complement to match flags.
        return (std.regex_constants.syntax_option_type)((uint)_Left & (uint)_Right);
    }

    internal static std.regex_constants.match_flag_type fem(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
    {
        return (std.regex_constants.match_flag_type)((uint)_Left & (uint)_Right);
    }

    internal static std.regex_constants.match_flag_type fen(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
    {
        return (std.regex_constants.match_flag_type)((uint)_Left | (uint)_Right);
    }

    internal unsafe static std.regex_constants.match_flag_type* feo(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left = (int)((uint)(*(int*)_Left) & (uint)_Right);

        return _Left;
    }

    internal unsafe static std.regex_constants.match_flag_type* fep(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left = (int)((uint)(*(int*)_Left) | (uint)_Right);

        return _Left;
    }

    internal static std.regex_constants.match_flag_type feq(std.regex_constants.match_flag_type _Left)
    {
        // Every bit is flipped, including unused high ones. Combined with fem, x & ~y clears the
        // flags in y from x.
        return (std.regex_constants.match_flag_type)(~(uint)_Left);
    }

    internal unsafe static int fer(std.zz* h, sbyte _Ch, int _Base)
    {
        // Any base other than 8 accepts '0' to '9' (48 to 57). A non-digit falls through to the
        // hexadecimal checks, which only run for base 16.
        if (_Base != 8)
        {
            if (48 <= _Ch && _Ch <= 57)
            {
                return _Ch - 48;
            }
        }
        else if ((byte)(_Ch + 208) <= 7u)
        {
            // Reached when (byte)(_Ch + 208) ≤ 7. Adding 208 wraps '0'..'7' (48..55) to 0..7 and
            // pushes every other value above 7, so one unsigned test covers the range; '8' gives 8
            // and is rejected.
            return _Ch - 48;
        }

        if (_Base == 16)
        {
            // (byte)(_Ch + 159) ≤ 5 holds only for 'a'..'f' (97..102), and subtracting 87 gives
            // 10..15; for example, 'c' (99) becomes 12.
            if ((byte)(_Ch + 159) <= 5u)
            {
                return _Ch - 87;
            }

            // In the same way 'A'..'F' (65..70) pass (byte)(_Ch + 191) ≤ 5, and _Ch − 55 maps them
            // to 10..15.
            if ((byte)(_Ch + 191) <= 5u)
            {
                return _Ch - 55;
            }
        }

        // -1 marks a character that is not a digit in _Base, for example '8' in base 8 or 'g' in
        // base 16.
        return -1;
    }

    internal static std._Node_flags fet(std._Node_flags _Left, std._Node_flags _Right)
    {
        // AND of node flags; feu ORs them, fev XORs them, and few and fex apply OR and XOR in
        // place.
        return (std._Node_flags)((uint)_Left & (uint)_Right);
    }

    internal static std._Node_flags feu(std._Node_flags _Left, std._Node_flags _Right)
    {
        return (std._Node_flags)((uint)_Left | (uint)_Right);
    }

    internal static std._Node_flags fev(std._Node_flags _Left, std._Node_flags _Right)
    {
        return (std._Node_flags)((uint)_Left ^ (uint)_Right);
    }

    internal unsafe static std._Node_flags* few(std._Node_flags* _Left, std._Node_flags _Right)
    {
        *(int*)_Left = (int)((uint)(*(int*)_Left) | (uint)_Right);

        return _Left;
    }

    internal unsafe static std._Node_flags* fex(std._Node_flags* _Left, std._Node_flags _Right)
    {
        *(int*)_Left = (int)((uint)(*(int*)_Left) ^ (uint)_Right);

        return _Left;
    }

    internal unsafe static std.chrono.aab* fgg(std.chrono.aab* h, ulong _Val)
    {
        *(long*)h = (long)_Val;

        return h;
    }

    internal unsafe static void* fgk(std.thread* h)
    {
        // Returns the handle pointer kept in the first eight bytes of the thread object.
        return (void*)(*(long*)h);
    }

    internal unsafe static sbyte* fgq()
    {
        return ckm;
    }

    internal unsafe static void fhb(std.aaf* h)
    {
        fhx(h);
    }

    internal unsafe static std.us* fhg(std.us* h)
    {
        *(long*)h = 0L;

        return h;
    }

    internal unsafe static std.aar* fig(std.aaf* h)
    {
        return (std.aar*)h;
    }

    internal unsafe static std.aae* fih(std.aaf* h, ulong _Pos)
    {
        // Element _Pos lies _Pos × 24 bytes past the start pointer held in h; for example, _Pos 2
        // gives start + 48.
        return (std.aae*)((long)(_Pos * 24) + *(long*)h);
    }

    internal unsafe static bool fij(std.us* h, std.us* _Right)
    {
        return *(long*)h != *(long*)_Right;
    }

    internal unsafe static std.us* fik(std.us* h)
    {
        *(long*)h = *(long*)h + 1L;

        return h;
    }

    internal unsafe static sbyte* fil(std.us* h)
    {
        return (sbyte*)(*(long*)h);
    }

    internal unsafe static std.fn* fir(std.fn* h, std.fn* _Right)
    {
        // When both arguments refer to the same object, nothing is called and h is returned.
        // Otherwise egc runs on h before egh receives _Right.
        if (h == _Right)
        {
            return h;
        }

        egc(h);
        egh(h, _Right);

        return h;
    }

    internal unsafe static std.ue* fis(std.ue* h, sbyte* A_0, std._Container_base0* A_1)
    {
        *(long*)h = (long)A_0;

        return h;
    }

    internal unsafe static std.aar* fiu(std.aat* h)
    {
        return (std.aar*)h;
    }

    internal unsafe static bool fiv(std.us* h, std.us* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }

    internal unsafe static std.us* fhg(std.us* h, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(long*)h = (long)_Parg;

        return h;
    }

    internal unsafe static void fix(std.us* h, std.us* _Right)
    {
    }

    internal unsafe static void fiy(sbyte** _First, sbyte** _Last)
    {
    }

    internal unsafe static std.chrono.aaj* fja(std.chrono.aaj* h, long* _Val)
    {
        *(long*)h = *(long*)_Val;

        return h;
    }

    internal unsafe static std.chrono.aab* fjb(std.chrono.aab* h, ulong* _Val)
    {
        *(long*)h = *(long*)_Val;

        return h;
    }

    internal unsafe static std.chrono.aab* fjg(std.chrono.aab* h, long* _Val)
    {
        *(long*)h = *(long*)_Val;

        return h;
    }

    internal unsafe static void fjm(std.aae* _First, std.aae* _Last, std.aar* _Al)
    {
    }

    internal unsafe static sbyte* fjp(std.us* _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal unsafe static std.aan* fjr(std.aan* _Val)
    {
        return _Val;
    }

    internal unsafe static std.fs* fjs(std.fs* _Val)
    {
        return _Val;
    }

    internal unsafe static sbyte* fjt(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std.fn* fju(std.fn* _Val)
    {
        return _Val;
    }

    internal unsafe static void fjv(std.ka* _Left, std.ka* _Right)
    {
    }

    internal unsafe static std.aar* fjy(std.aar* h)
    {
        return h;
    }

    internal unsafe static std.chrono.aaa* fka(std.chrono.aaa* h, std.chrono.aaj* _Dur)
    {
        *(long*)h = *(long*)h + *(long*)_Dur;

        return h;
    }

    internal unsafe static sbyte* fkb(std.us* h)
    {
        return (sbyte*)(*(long*)h);
    }

    internal unsafe static void fkc(std.abg* h)
    {
        fkl((std.abi*)h);
    }

    internal unsafe static std.chrono.aaj* fkg(std.chrono.aaj* h, std.chrono.aaj* _Right)
    {
        *(long*)h = *(long*)h + *(long*)_Right;

        return h;
    }

    internal unsafe static void fkh(std.abh* h)
    {
        fkl((std.abi*)h);
    }

    internal unsafe static void fkj(std.abi* h)
    {
        fkl(h);
    }

    internal unsafe static std.abj* fkm(std.abi* h)
    {
        return (std.abj*)h;
    }

    internal unsafe static std.abj* fko(std.abk* h)
    {
        return (std.abj*)h;
    }

    internal unsafe static std.aac* fkp(std.aac* _Val)
    {
        return _Val;
    }

    internal unsafe static void** fks(void** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.chrono.aaj* fky(std.chrono.aaj* h, std.chrono.aab* _Dur)
    {
        *(long*)h = *(long*)_Dur * 1000000L;

        return h;
    }

    internal unsafe static long fla(std.chrono.aab* h)
    {
        return *(long*)h;
    }

    internal unsafe static sbyte* fld(sbyte** _Val)
    {
        return (sbyte*)(*(long*)_Val);
    }

    internal unsafe static sbyte* fle(sbyte** _Val)
    {
        return (sbyte*)(*(long*)_Val);
    }

    internal unsafe static void flf(std.us* _First, std.us* _Last)
    {
    }

    internal unsafe static sbyte* flg(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static sbyte* flh(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std.js* fli(std.js* _Val)
    {
        return _Val;
    }

    internal unsafe static void flj(uint* _First, uint* _Last, std.abj* _Al)
    {
    }

    internal unsafe static void fln(std.abo* h)
    {
        // Only a held builder's node chain is released, to its end. The builder's root is then
        // zeroed, so a second call frees nothing.
        std.acc* ptr = *(std.acc**)h;
        if (ptr != null)
        {
            ffc((std.aag*)(*(long*)ptr), null);

            *(long*)ptr = 0L;
        }
    }

    internal unsafe static std.abq* flo(std.abp* h)
    {
        // Release: the held pointer is returned and the slot is set to null, so h no longer refers
        // to it. flp reads the pointer without clearing it.
        long result = *(long*)h;

        *(long*)h = 0L;

        return (std.abq*)result;
    }

    internal unsafe static std.abq* flp(std.abp* h)
    {
        return (std.abq*)(*(long*)h);
    }

    internal unsafe static void flq(std.abp* h)
    {
        void* ptr = *(void**)h;
        if (ptr != null)
        {
            // The held block is passed to delete with size 32 only when it is non-null; fmk frees
            // a given pointer with the same size.
            delete(ptr, 32UL);
        }
    }

    internal unsafe static void flr(std.abr* h)
    {
        fml(h);
    }

    internal unsafe static bool fma(std.aag* h)
    {
        // True when the root pointer in the first eight bytes is null; fmb returns that pointer.
        return *(long*)h == 0L;
    }

    internal unsafe static std._Root_node* fmb(std.aag* h)
    {
        return (std._Root_node*)(*(long*)h);
    }

    internal unsafe static long fmf(std.chrono.aaj* h)
    {
        return *(long*)h;
    }

    internal unsafe static void fmg(std.abs* h)
    {
        fmn(h);
    }

    internal unsafe static std.abt* fmi(std.abt* h)
    {
        return h;
    }

    internal unsafe static std.abv* fmj(std.abu* h)
    {
        return (std.abv*)h;
    }

    internal unsafe static void fmk(std.abv* h, std.abq* _Ptr)
    {
        delete((void*)_Ptr, 32UL);
    }

    internal unsafe static std.abx* fmt(std.abr* h)
    {
        return (std.abx*)h;
    }

    internal unsafe static std.aby* fmv(std.abs* h)
    {
        return (std.aby*)h;
    }

    internal unsafe static ulong fmy(std.abg* h)
    {
        // Reports long.MaxValue as this object's limit.
        return long.MaxValue;
    }

    internal unsafe static uint* fmz(std.abi* h, ulong _Pos)
    {
        // Element _Pos lies _Pos × 4 bytes past the start pointer held in h; for example, _Pos 3
        // gives start + 12.
        return (uint*)((long)(_Pos * 4) + *(long*)h);
    }

    internal unsafe static std.abw* fnc(std.abi* h, std.abw* result)
    {
        *(long*)result = *(long*)h;

        return result;
    }

    internal static ulong fnf(ulong _Count)
    {
        // Rounds up to whole 32-unit words: 0 gives 0, 32 gives 1 and 33 gives 2.
        return _Count + 31 >> 5;
    }

    internal unsafe static std.abw* fng(std.abw* h, uint* A_0, std._Container_base0* A_1)
    {
        *(long*)h = (long)A_0;

        return h;
    }

    internal unsafe static std.abw* fnh(std.abw* h, long _Off)
    {
        *(long*)h = *(long*)h + _Off * 4L;

        return h;
    }

    internal unsafe static std.zn* fni(std.zn* h, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)h = (long)_Parg;

        return h;
    }

    internal unsafe static std.abx* fnj(std.abz* h)
    {
        return (std.abx*)h;
    }

    internal unsafe static std.aby* fnk(std.aca* h)
    {
        return (std.aby*)h;
    }

    internal unsafe static void fnl(std.abi* h, uint* A_0, uint* A_1)
    {
    }

    internal unsafe static ulong fnm(std.abi* h)
    {
        // This is 2^62 − 1; multiplied by the 4-byte element size used by fmz, it stays within 64
        // bits. fno returns the same value.
        return 4611686018427387903UL;
    }

    internal unsafe static std.zn* fnn(std.zn* h, long _Off)
    {
        *(long*)h = *(long*)h + _Off * 4L;

        return h;
    }

    internal unsafe static std.abj* hpf(std.abi* h)
    {
        return (std.abj*)h;
    }

    internal unsafe static ulong fno(std.abj* A_0)
    {
        return 4611686018427387903UL;
    }

    internal unsafe static void fnp(std.zn* h, long _Off)
    {
    }

    internal unsafe static std.abj* hpg(std.abk* h)
    {
        return (std.abj*)h;
    }

    internal unsafe static void fnq(std.abe* h, std.regex_constants.error_type A_0)
    {
        // Only the error code reaches gmw; h is not used.
        gmw(A_0);
    }

    internal unsafe static void fnv(std.acc* h)
    {
        // Passes the builder's root to ffc and then zeroes it, so the builder no longer refers to
        // that root.
        ffc((std.aag*)(*(long*)h), null);

        *(long*)h = 0L;
    }

    internal unsafe static std._Root_node* fny(std.acc* h)
    {
        // frq runs with _N_end before the root is read, so the root is returned only after that
        // call.
        frq(h, std._Node_type._N_end);

        return (std._Root_node*)(*(long*)h);
    }

    internal unsafe static std.chrono.aaj* foe(std.chrono.aaj* h, std.chrono.aaj* _Left, std.chrono.aab* _Right)
    {
        *(long*)h = *(long*)_Left - *(long*)_Right * 1000000L;

        return h;
    }

    internal unsafe static std.chrono.aaj* fog(std.chrono.aaj* h, std.chrono.aab* _Dur)
    {
        *(long*)h = *(long*)_Dur * 1000000L;

        return h;
    }

    internal unsafe static bool foj(std.chrono.aaj* _Left, std.chrono.aab* _Right)
    {
        // True when _Left is at least _Right after _Right is scaled to the same unit.
        return *(long*)_Left >= *(long*)_Right * 1000000L;
    }

    internal unsafe static std.acc* fol(std.acc* _Val)
    {
        return _Val;
    }

    internal unsafe static std.abq* fom(std.abq** _Val, void** _New_val)
    {
        long result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.abq*)result;
    }
}
