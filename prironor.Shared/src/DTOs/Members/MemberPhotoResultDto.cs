/*
 * Carries a member photo and a flag for whether one is set; the constructor fills both plain
 * properties, which have no database column mapping.
 */
using prironor.Shared.Base;
using System.Drawing;

namespace prironor.Shared.DTOs.Members
{
    public class MemberPhotoResultDto : DtoBase
    {
        public MemberPhotoResultDto(Image photoImage, bool isPhotoSet)
        {
            PhotoImage = photoImage;
            IsPhotoSet = isPhotoSet;
        }

        public Image PhotoImage { get; set; }

        public bool IsPhotoSet { get; set; }
    }
}
