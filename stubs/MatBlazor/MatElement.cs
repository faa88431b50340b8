// Stand-in for MatBlazor: the base of its components here, one plain HTML element each.
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;

namespace MatBlazor
{
    public abstract class MatElement : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        /// <summary>Attributes that are not parameters, such as class and style, land on the rendered element.</summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object> Attributes { get; set; }
    }
}
