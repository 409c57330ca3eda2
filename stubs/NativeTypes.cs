// Stand-in for the C++ runtime's types (STL, C runtime, C++/CLI marshalling) as the lowered code
// sees them: a Size where something reads or writes through the type, an empty struct for tags
// and opaque types, enums with only the members used.
using System.Runtime.InteropServices;

internal struct _iobuf
{
}

internal struct _Collvec
{
}

namespace a
{
    internal struct wt
    {
    }
}

namespace c
{
    internal struct __clr_placement_new_t
    {
    }
}

namespace d
{
    internal struct __clr_placement_new_t
    {
    }
}

namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ha
    {
    }
}

namespace std.chrono
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aaa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aab
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aaj
    {
    }
}

namespace std.regex_constants
{
    internal enum error_type
    {
    }

    internal enum match_flag_type
    {
    }

    internal enum syntax_option_type
    {
    }
}

namespace std
{
    internal enum _Node_flags
    {
    }

    internal enum _Node_type
    {
        /// <summary>
        /// In this stub _N_end is the only member, so its value is 0. In the MSVC STL the node-kind
        /// enum has many members and _N_end comes last, so its number there is not 0.
        /// </summary>
        _N_end
    }

    internal struct _Container_base0
    {
    }

    internal struct _Exact_args_t
    {
    }

    internal struct _Facet_base
    {
    }

    internal struct _One_then_variadic_args_t
    {
    }

    internal struct _Ref_count_base
    {
    }

    internal struct _Zero_then_variadic_args_t
    {
    }

    internal struct piecewise_construct_t
    {
    }

    internal struct aac
    {
    }

    internal struct aan
    {
    }

    internal struct aar
    {
    }

    internal struct aat
    {
    }

    internal struct abe
    {
    }

    internal struct abj
    {
    }

    internal struct abk
    {
    }

    internal struct abq
    {
    }

    internal struct abt
    {
    }

    internal struct abu
    {
    }

    internal struct abv
    {
    }

    internal struct abx
    {
    }

    internal struct aby
    {
    }

    internal struct abz
    {
    }

    internal struct aca
    {
    }

    internal struct er
    {
    }

    internal struct fm
    {
    }

    internal struct fs
    {
    }

    internal struct ix
    {
    }

    internal struct jj
    {
    }

    internal struct js
    {
    }

    internal struct jv
    {
    }

    internal struct jz
    {
    }

    internal struct ka
    {
    }

    internal struct kg
    {
    }

    internal struct ki
    {
    }

    internal struct uu
    {
    }

    internal struct vm
    {
    }

    internal struct wq
    {
    }

    internal struct xg
    {
    }

    internal struct xi
    {
    }

    internal struct xk
    {
    }

    internal struct xm
    {
    }

    internal struct zz
    {
    }

    // One pointer, long or iterator at 0.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct abo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct abp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct abw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ij
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ios_base
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct mw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct thread
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ue
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct us
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct vr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct wk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct wl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct wm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct wn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct xe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct xu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct zn
    {
    }

    // exy and eyo write one char at 0.
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct wu
    {
    }

    // Map: head node pointer at 0, element count at 8; node kp, value nh (uint key at 0) at 32.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ha
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct hb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct jw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ni
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct wy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct xa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct kp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct nh
    {
    }

    // String: text in place (capacity 15 or less) or its pointer at 0, size 16, capacity 24.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct fn
    {
    }

    // Vectors: first 0, last 8, end 16; abg adds the bit count; aae is one sub-match.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aae
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct aaf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct abh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct abi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct abr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct abs
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct abg
    {
    }

    // Regex: node kind at 8, flags at 12, next at 16, prev at 24; builder root at 0, current at 8.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct _Root_node
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct acc
    {
    }

    // Input stream: the _iobuf* it reads at 0.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ih
    {
        internal struct sentry
        {
        }

        internal struct _Sentry_base
        {
        }
    }
}
