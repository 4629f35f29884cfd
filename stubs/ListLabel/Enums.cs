// Stand-in for the enumerations of the report engine ListLabel17 (namespace combit.ListLabel17):
// only the members the project names.
namespace combit.ListLabel17
{
    /// <summary>Type of a declared variable or field; the stand-in keeps every value as text.</summary>
    public enum LlFieldType
    {
        Text,
        Numeric,
        Boolean,
        Date,
        RTF,
        Memo,
        String,
        Double,
        Long,
        Bool
    }

    /// <summary>Kind of project; the project uses list projects only.</summary>
    public enum LlProject
    {
        List
    }

    /// <summary>Where a print goes: into the preview control, or a preview window of its own.</summary>
    public enum LlPrintMode
    {
        Preview,
        PreviewModal
    }

    /// <summary>Kinds of file whose extension <see cref="FileExtensions"/> sets.</summary>
    public enum LlFileType
    {
        Project,
        ProjectAndData,
        DataOnlyVar
    }

    public enum LlZoomMode
    {
        PageWidth,
        Factor
    }

    public enum LlZoomPredefined
    {
        PageWidth
    }

    public enum LlButtonState
    {
        Enabled
    }

    public enum LlGetChartObjectCount
    {
        ChartObjectsRemaining
    }

    public enum LlDeclareChartRow
    {
        ForObjects
    }

    /// <summary>Designer functions a caller can forbid.</summary>
    public enum LlDesignerAction
    {
        PageContentWizard,
        DesignCharts,
        EditChartStyles,
        DesignPictures,
        DataAndShapeManager,
        ShapeManager,
        DesignPatternEditor,
        PageLayoutWizard,
        DataConnectionAssistant,
        ShowWatermarkDialog,
        ShowDatasourceList
    }
}
