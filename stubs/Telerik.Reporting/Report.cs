// Stand-in for the Telerik Reporting library (not available here): the report definition, its page
// settings, groups, parameters and style sheet, and the report sources that hand a report to the
// viewer or processor. Written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>A document the processor can run.</summary>
    public interface IReportDocument
    {
        string Name { get; }
    }

    /// <summary>
    ///     A report: sections in Items, a data source, groups, parameters and page settings.
    /// </summary>
    public class Report : ReportItemBase, IReportDocument, ISupportInitialize
    {
        public Report()
        {
            Groups = new GroupCollection(this);
            Width = Unit.Inch(6.5);
        }

        /// <summary>The rows: a SqlDataSource, a DataTable or a DataView.</summary>
        public object DataSource { get; set; }

        public UnitType UnitOfMeasure { get; set; } = UnitType.Inch;

        public PageSettings PageSettings { get; } = new PageSettings();

        public GroupCollection Groups { get; }

        public StyleSheet StyleSheet { get; } = new StyleSheet();

        public ReportParameterCollection ReportParameters { get; } = new ReportParameterCollection();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>Paper, orientation, margins and columns of a report.</summary>
    public class PageSettings
    {
        public bool Landscape { get; set; }

        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        public SizeU PaperSize { get; set; } = new SizeU(Unit.Inch(8.5), Unit.Inch(11));

        public MarginsU Margins { get; set; } = new MarginsU(Unit.Inch(1), Unit.Inch(1), Unit.Inch(1), Unit.Inch(1));

        public int ColumnCount { get; set; } = 1;

        public Unit ColumnSpacing { get; set; } = Unit.Zero;

        public bool ContinuousPaper { get; set; }
    }

    #region Groups

    /// <summary>How a group is kept on a page.</summary>
    public enum GroupKeepTogether
    {
        None,
        FirstDetail,
        All
    }

    /// <summary>
    ///     Rows that share the values of the groupings, with a header before and a footer after them.
    /// </summary>
    public class Group
    {
        private GroupHeaderSection _groupHeader;
        private GroupFooterSection _groupFooter;

        public Group()
        {
        }

        /// <summary>With createSections, the group starts with an empty header and footer.</summary>
        public Group(bool createSections)
        {
            if (!createSections)
                return;
            GroupHeader = new GroupHeaderSection();
            GroupFooter = new GroupFooterSection();
        }

        public string Name { get; set; } = string.Empty;

        public GroupKeepTogether GroupKeepTogether { get; set; }

        public GroupingCollection Groupings { get; } = new GroupingCollection();

        internal Report Report { get; set; }

        public GroupHeaderSection GroupHeader
        {
            get => _groupHeader;
            set
            {
                _groupHeader = value;
                Report?.Items.Add(value);
            }
        }

        public GroupFooterSection GroupFooter
        {
            get => _groupFooter;
            set
            {
                _groupFooter = value;
                Report?.Items.Add(value);
            }
        }
    }

    /// <summary>The expression a group's rows share.</summary>
    public class Grouping
    {
        public Grouping()
        {
        }

        public Grouping(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; set; }
    }

    /// <summary>The groupings of a group.</summary>
    public class GroupingCollection : Collection<Grouping>
    {
        public void Add(string expression) => Add(new Grouping(expression));
    }

    /// <summary>
    ///     The groups of a report, outermost first. A group's header and footer are sections of the report.
    /// </summary>
    public class GroupCollection : Collection<Group>
    {
        private readonly Report _report;

        internal GroupCollection(Report report)
        {
            _report = report;
        }

        protected override void InsertItem(int index, Group item)
        {
            base.InsertItem(index, item);
            item.Report = _report;
            _report.Items.Add(item.GroupHeader);
            _report.Items.Add(item.GroupFooter);
        }
    }

    #endregion

    #region Parameters

    /// <summary>A value given to the report from outside; Value may be an expression ("=...").</summary>
    public class ReportParameter
    {
        public ReportParameter()
        {
        }

        public ReportParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>The parameters of a report.</summary>
    public class ReportParameterCollection : Collection<ReportParameter>
    {
        public ReportParameter this[string name]
        {
            get
            {
                foreach (var p in this)
                    if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                        return p;
                return null;
            }
        }
    }

    #endregion

    #region Style sheet

    /// <summary>Picks the items a style rule applies to.</summary>
    public interface ISelector
    {
        bool Matches(ReportItemBase item);
    }

    /// <summary>Selects items of a type or a type derived from it.</summary>
    public class TypeSelector : ISelector
    {
        public TypeSelector(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public bool Matches(ReportItemBase item) => Type.IsInstanceOfType(item);
    }

    /// <summary>A style for the items its selectors pick.</summary>
    public class StyleRule
    {
        public List<ISelector> Selectors { get; } = new List<ISelector>();

        public Style Style { get; } = new Style();
    }

    /// <summary>The style rules of a report.</summary>
    public class StyleSheet : List<StyleRule>
    {
    }

    #endregion

    #region Report sources

    /// <summary>Where the viewer or processor gets its report from.</summary>
    public abstract class ReportSource
    {
    }

    /// <summary>A report source holding a report instance.</summary>
    public class InstanceReportSource : ReportSource
    {
        public IReportDocument ReportDocument { get; set; }
    }

    #endregion
}
