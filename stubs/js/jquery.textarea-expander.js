/* Stand-in for the jQuery textarea-expander plugin, which no package registry serves: the one function that the
   pages call, $(textarea).TextAreaExpander(minHeight, maxHeight), grows a textarea with its text between the two
   heights (in pixels) as the user types. */
(function ($) {
    $.fn.TextAreaExpander = function (minHeight, maxHeight) {
        return this.filter("textarea").each(function () {
            var area = this, min = minHeight || 0, max = maxHeight || 99999;
            function fit() {
                area.style.height = "auto";
                area.style.height = Math.min(Math.max(area.scrollHeight, min), max) + "px";
                area.style.overflowY = area.scrollHeight > max ? "auto" : "hidden";
            }
            $(area).on("input keyup focus", fit);
            fit();
        });
    };
})(jQuery);
