/* ~/js/charts.js: what the chart widget (~/Widgets/Chart.aspx) draws with, besides Chart.js and its data-label plugin.
   graphLineColors: the colours of the chart's lines, bars and slices, in turn.
   htmlLegendPlugin: a Chart.js plugin that writes the chart's legend (a colour box and the text of each item) as a
   table into the element whose id its option containerID names, when there is one.
   The widget page loads this file each time it is drawn, so it declares with var. */
var graphLineColors = ['#0084b4', '#f39c12', '#27ae60', '#c0392b', '#8e44ad', '#16a085', '#d35400', '#2c3e50', '#f1c40f', '#7f8c8d'];

var htmlLegendPlugin = {
    id: 'htmlLegend',
    afterUpdate: function (chart, args, options) {
        var container = document.getElementById(options.containerID);
        if (!container) return;
        var table = document.createElement('table');
        chart.options.plugins.legend.labels.generateLabels(chart).forEach(function (item) {
            var row = table.insertRow(), box = document.createElement('span');
            box.style.backgroundColor = item.fillStyle;
            row.insertCell().appendChild(box);
            row.insertCell().textContent = item.text;
        });
        container.replaceChildren(table);
    }
};
