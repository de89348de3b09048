/*
 * Five enums with no named members; values come from integer casts.
 */
namespace NewTek.NDIlib
{
    public enum recv_bandwidth_e
    {
    }

    public enum recv_color_format_e
    {
    }

    public enum frame_type_e
    {
    }

    public enum FourCC_type_e
    {
    }

    public enum frame_format_type_e
    {
    }
}
