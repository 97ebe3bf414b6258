/* Stand-in for the jQuery ColorPicker plugin (js/colorpickerv2.js), which no package registry serves: the one call that
   the pages make, $(element).ColorPicker({ color, onBeforeShow, onShow(picker), onChange(hsb, hex, rgb), onHide(picker) }).
   A click on the element shows a div.colorpicker under it with the browser's own colour input, set to color; picking a
   colour calls onChange, and a click elsewhere hides the picker and calls onHide. onShow or onHide returning false
   leaves the showing or hiding to the caller, and the element's click goes no further, as in the plugin. */
(function ($) {
    function hsb(r, g, b) {
        var max = Math.max(r, g, b), min = Math.min(r, g, b), d = max - min, h = 0;
        if (d) h = max == r ? (g - b) / d % 6 : max == g ? (b - r) / d + 2 : (r - g) / d + 4;
        return { h: Math.round((h * 60 + 360) % 360), s: max ? Math.round(d / max * 100) : 0, b: Math.round(max / 255 * 100) };
    }
    $.fn.ColorPicker = function (options) {
        options = $.extend({ color: "#000000" }, options);
        return this.each(function () {
            var element = $(this);
            var picker = $("<div class='colorpicker' style='display:none;position:absolute;z-index:2000;'><input type='color' /></div>").appendTo("body");
            var input = picker.find("input").val("#" + String(options.color).replace("#", ""));
            input.on("input change", function () {
                var hex = input.val().substring(1), rgb = { r: parseInt(hex.substr(0, 2), 16), g: parseInt(hex.substr(2, 2), 16), b: parseInt(hex.substr(4, 2), 16) };
                if (options.onChange) options.onChange(hsb(rgb.r, rgb.g, rgb.b), hex, rgb);
            });
            function hide(e) {
                if (picker.is(e.target) || picker.has(e.target).length || element.is(e.target)) return;
                $(document).off("mousedown", hide);
                if (!options.onHide || options.onHide.apply(element[0], [picker[0]]) !== false) picker.hide();
            }
            element.off("click.colorpicker").on("click.colorpicker", function () {
                if (options.onBeforeShow) options.onBeforeShow.apply(element[0]);
                var offset = element.offset();
                picker.css({ top: offset.top + element.outerHeight(), left: offset.left });
                if (!options.onShow || options.onShow.apply(element[0], [picker[0]]) !== false) picker.show();
                $(document).off("mousedown", hide).on("mousedown", hide);
                return false;
            });
        });
    };
})(jQuery);
