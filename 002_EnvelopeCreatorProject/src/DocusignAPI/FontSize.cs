/*
 * Defines the FontSize and FontStyleCode enums. FontSize is used by Tab and FontStyleCode by
 * RecipientSignatureInfo. Neither enum sets explicit values, so members are numbered from zero in
 * the order shown; for example, Size7 is 0.
 */
namespace EnvelopeCreatorProject.DocusignAPI
{
    public enum FontSize
    {
        Size7,
        Size8,
        Size9,
        Size10,
        Size11,
        Size12,
        Size14,
        Size16,
        Size18,
        Size20,
        Size22,
        Size24,
        Size26,
        Size28,
        Size36,
        Size48,
        Size72
    }

    public enum FontStyleCode
    {
        RageItalic,
        Mistral,
        BradleyHandITC,
        KaufmannBT,
        Freehand575,
        LuciaBT,
        DocuSign1,
        DocuSign2,
        DocuSign3,
        DocuSign4,
        DocuSign5,
        DocuSign6,
        DocuSign7,
        DocuSign8
    }
}
