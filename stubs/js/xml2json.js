/* Stand-in for the xml2json script that the dashboard loads (js/xml2json.js). No package registry serves that script,
   and no page or widget calls a function of it, so it defines nothing: it stands here so that the page's script line
   loads. */
