-- No schema change from 1.0.0.26 to 1.0.0.27.
SELECT COUNT(*) FROM Version;
