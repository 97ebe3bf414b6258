/* Stand-in for the jQuery TabWindowVisibilityManager plugin, which no package registry serves: the one call that the
   ticket list script makes, $(window).TabWindowVisibilityManager({ onFocusCallback: fn }), runs fn each time the page
   comes back into view (its browser tab is shown again). */
(function ($) {
    $.fn.TabWindowVisibilityManager = function (options) {
        var onFocus = (options && options.onFocusCallback) || $.noop;
        $(document).on("visibilitychange", function () {
            if (!document.hidden) onFocus();
        });
        return this;
    };
})(jQuery);
